/*
 * Hosts the installer in the Burn engine: Run builds the MainWindow, then either runs detect, plan
 * and apply directly when no full UI is requested, or shows the wizard and pumps the WPF
 * dispatcher until the window closes. Engine callbacks record the latest status in errorCode and
 * accumulate restart requests in MainWindow.RestartRequired, so the window must exist before any
 * callback fires. Silent runs quit from OnApplyComplete, and interactive runs quit from Run once
 * the dispatcher stops.
 */
using System;
using System.Windows.Threading;

using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

// Names the class the Burn engine's managed host creates from this assembly.
[assembly: BootstrapperApplication(typeof(Drarivan.Installer.MainApp))]

namespace Drarivan.Installer
{
    public class MainApp : BootstrapperApplication
    {
        private MainWindow MainWindow;
        private int errorCode = 0;
        /// <summary>
        /// Tells OnApplyComplete to quit the engine itself, since a silent run has no dispatcher
        /// loop to return to Run.
        /// </summary>
        private bool silent = false;

        public static Dispatcher Dispatcher { get; private set; }

        private bool RunSilently(LaunchAction action)
        {
            silent = true;

            if (Command.Restart == Restart.Automatic)
            {
                // OnShutdown reboots only when both this and RestartRequired are true; a silent
                // run opts in only for an automatic restart.
                MainWindow.PerformRestart = true;
            }

            Engine.Log(LogLevel.Verbose, "** Starting silent run: " + action);

            Engine.Detect();
            Engine.Plan(action);
            Engine.Apply(IntPtr.Zero);

            return true;
        }

        protected override void Run()
        {
            Engine.Log(LogLevel.Verbose, string.Format("** Starting WiX custom bootstrapper {0} {1}", Command.Action, Command.Display));
            Dispatcher = Dispatcher.CurrentDispatcher;

            MainWindow = new MainWindow(this, Command.Action);
            MainWindow.RestartRequired = Command.Resume == ResumeType.Reboot;

            // Embedded display is handled like no display; MainWindow is still built because the
            // engine callbacks write to it.
            if (Command.Display == Display.None || Command.Display == Display.Embedded)
            {
                RunSilently(Command.Action);
            }
            else
            {
                MainWindow.Show();
                Engine.Detect();

                // Blocks until the window closes or Cancel calls InvokeShutdown; only then is the
                // engine told to quit with the last recorded status.
                Dispatcher.Run();
                Engine.Quit(errorCode);
            }

        }

        protected override void OnError(ErrorEventArgs args)
        {
            base.OnError(args);

            errorCode = args.ErrorCode;

            // 1602 goes to CancelInstallProcess, so it is reported as a cancellation rather than
            // as a generic error.
            if (args.ErrorCode == 1602)
            {
                MainWindow.CancelInstallProcess();
            }
            else
            {
                MainWindow.LogError("Error thrown{0}...\n\t[Code] {1}\n\t[Type] {2}\n\t[Message] {3}",
                    string.IsNullOrWhiteSpace(args.PackageId) ? "" : string.Format("in package '{0}'", args.PackageId),
                    args.ErrorCode,
                    args.ErrorType,
                    args.ErrorMessage);
            }
        }

        protected override void OnExecuteComplete(ExecuteCompleteEventArgs args)
        {
            base.OnExecuteComplete(args);

            if (args.Status != 0)
            {
                MainWindow.LogError("Execution returned with status {0}", args.Status);
            }
        }

        protected override void OnExecutePackageComplete(ExecutePackageCompleteEventArgs args)
        {
            base.OnExecutePackageComplete(args);

            if (args.Status != 0)
            {
                MainWindow.LogError("Execution of package '{0}' returned with status {1}", args.PackageId, args.Status);
            }

            // |= keeps the flag set once any package asks for a restart; a later package cannot
            // clear it.
            MainWindow.RestartRequired |= args.Restart != ApplyRestart.None;
        }

        protected override void OnApplyComplete(ApplyCompleteEventArgs args)
        {
            base.OnApplyComplete(args);

            errorCode = args.Status;

            if (args.Status == -2147023294 /* ERROR_INSTALL_USEREXIT */)
            {
                MainWindow.CancelInstallProcess();
            }
            else if (args.Status != 0)
            {
                MainWindow.LogError("Application of bundle returned with status {0}", args.Status);
            }

            MainWindow.RestartRequired |= args.Restart != ApplyRestart.None;

            if (silent)
            {
                // Example: status 0, a package requested a restart, and the command says never
                // restart: the engine quits with 3010 rather than 0, so the caller can see that a
                // restart is still pending.
                if (errorCode == 0 && MainWindow.RestartRequired)
                {
                    if (Command.Restart == Restart.Never)
                    {
                        Engine.Quit(3010);
                        return;
                    }
                }

                Engine.Quit(errorCode);
            }
        }

        protected override void OnShutdown(ShutdownEventArgs args)
        {
            base.OnShutdown(args);

            // perform restart when closing the app if restart is required
            if (MainWindow.RestartRequired && MainWindow.PerformRestart)
            {
                args.Result = Result.Restart;
            }
        }
    }
}
