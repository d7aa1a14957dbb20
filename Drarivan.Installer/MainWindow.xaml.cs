/*
 * Drives the installer wizard: pages are shown in MainFrame, and each SetPage call both picks what
 * to show and wires the Back and Next buttons through BackPage and NextPage. The flags
 * ErrorOccurred, InstallCancelled and RestartRequired, which MainApp's engine callbacks set
 * through LogError, CancelInstallProcess and direct writes, override whichever page is requested.
 * The launch action passed to the constructor decides the first page and creates the
 * action-dependent pages. MainApp.Dispatcher must already be set, because closing or cancelling
 * shuts it down to end the UI loop.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Drarivan.Installer
{
    public partial class MainWindow : Window
    {
        public BundleInfo Bundle;
        public BootstrapperApplication Bootstrapper;

        // main UI pages for the installer
        public PageIntro PageIntro;
        public PageSLA PageSLA;
        public PageDestination PageDestination;
        public PageAction PageAction;
        public PageSummary PageSummary;

        public PageUninstall PageUninstall;

        public PageModify PageModify;

        // special purpose UI pages
        public PageError PageError;
        public PageRestartRequired PageRestartRequired;

        // installation state
        public LaunchAction InstallAction;
        public bool InstallCancelled = false;
        public bool ErrorOccurred = false;
        public bool RestartRequired = false;
        public bool PerformRestart = false;

        /// <summary>
        /// Targets of the Back and Next buttons; SetPage clears both and sets them again for the
        /// page it was given.
        /// </summary>
        public Page BackPage = null;
        public Page NextPage = null;

        public MainWindow(MainApp app, LaunchAction action)
        {
            InitializeComponent();

            Bootstrapper = app;
            Bundle = new BundleInfo(app);

            // configure the static utility pages
            PageIntro = new PageIntro(this);
            PageSLA = new PageSLA(this);
            PageDestination = new PageDestination(this);
            PageUninstall = new PageUninstall(this);
            PageModify = new PageModify(this);
            PageRestartRequired = new PageRestartRequired(this, action);

            // add event listeners for all navigation buttons
            this.BackButton.Click += (s, e) => this.SetPage(BackPage);
            this.NextButton.Click += (s, e) => this.SetPage(NextPage);
            this.CancelButton.Click += (s, e) => this.OnCancelButtonClick();
            // Stopping the dispatcher ends Dispatcher.Run in MainApp.Run, which then calls
            // Engine.Quit, so closing the window is how an interactive run finishes.
            this.Closed += (s, e) => MainApp.Dispatcher.InvokeShutdown();

            // set the window title
            this.Title = string.Format(this.Title, Bundle.Name);

            SetInitialPage(action);
        }

        /// <summary>
        /// Modify is folded into Repair, so later pages receive Repair for both. Any other launch
        /// action creates no PageAction, PageSummary or PageError and sets no page, which leaves
        /// PageError null.
        /// </summary>
        private void SetInitialPage(LaunchAction action)
        {
            if (action == LaunchAction.Install)
            {
                InstallAction = LaunchAction.Install;

                PageAction = new PageAction(this, InstallAction);
                PageSummary = new PageSummary(this, InstallAction);
                PageError = new PageError(this, InstallAction);

                SetPage(PageIntro);
            }
            else if (action == LaunchAction.Uninstall)
            {
                InstallAction = LaunchAction.Uninstall;

                PageAction = new PageAction(this, InstallAction);
                PageSummary = new PageSummary(this, InstallAction);
                PageError = new PageError(this, InstallAction);

                SetPage(PageUninstall);
            }
            else if (action == LaunchAction.Modify || action == LaunchAction.Repair)
            {
                InstallAction = LaunchAction.Repair;

                PageAction = new PageAction(this, InstallAction);
                PageSummary = new PageSummary(this, InstallAction);
                PageError = new PageError(this, InstallAction);

                SetPage(PageModify);
            }
        }

        public void CancelInstallProcess()
        {
            if (!InstallCancelled)
            {
                InstallCancelled = true;
                LogError("User cancelled the install process.");
            }
        }

        public void OnCancelButtonClick()
        {
            // Outside the progress page, Cancel simply ends the UI loop. During PageAction it only
            // sets InstallCancelled and disables the button, so the error page appears at the next
            // SetPage instead of the window closing mid-apply.
            if (MainFrame.Content != PageAction)
            {
                MainApp.Dispatcher.InvokeShutdown();
            }
            else
            {
                CancelInstallProcess();
                this.Dispatcher.Invoke(() => CancelButton.IsEnabled = false);
            }
        }

        public void SetPage(Page page)
        {
            // Precedence: error or cancellation first, then a pending restart, then the requested
            // page. The button wiring below still follows the requested page, not the one actually
            // shown.
            if (ErrorOccurred || InstallCancelled)
            {
                MainFrame.Content = PageError;
            }
            else if (RestartRequired)
            {
                MainFrame.Content = PageRestartRequired;
            }
            else
            {
                MainFrame.Content = page;
            }

            // Reset on each call so that no target survives from the previous page.
            BackPage = NextPage = null;
            NextButton.Content = "Next >";

            if (page == PageIntro)
            {
                if (InstallAction == LaunchAction.Install)
                {
                    if (Bootstrapper.Command.Resume == ResumeType.Reboot)
                    {
                        NextPage = PageRestartRequired;
                    } 
                    else if (Bootstrapper.Command.Resume != ResumeType.Suspend)
                    {
                        NextPage = PageSLA;
                    }
                }

                // Example: launched for Install after a suspend (Resume is Suspend): neither
                // branch above matches, NextPage stays null and falls through to PageAction,
                // skipping the licence and destination pages.
                if (NextPage == null)
                {
                    NextPage = PageAction;
                }
            }
            else if (page == PageModify)
            {
                NextPage = PageAction;
            }
            else if (page == PageSLA)
            {
                BackPage = PageIntro;
                NextPage = PageDestination;
            }
            else if (page == PageDestination)
            {
                BackPage = PageSLA;
                NextPage = PageAction;
                NextButton.Content = "Install";

                // Runs only when the bundle defines CheckIIS with a nonzero value; the check only
                // warns and never blocks navigation.
                if (Bootstrapper.Engine.NumericVariables.Contains("CheckIIS") && Bootstrapper.Engine.NumericVariables["CheckIIS"] != 0)
                {
                    CheckIIS();
                }
            }
            else if (page == PageUninstall)
            {
                // SetPage never makes a hidden button visible again, so once hidden it stays
                // hidden on later pages.
                BackButton.Visibility = System.Windows.Visibility.Hidden;
                NextPage = PageAction;
                NextButton.Content = "Uninstall";
            }
            else if (page == PageAction)
            {
                // Next is hidden here, so PageSummary can be reached only by calling SetPage or
                // ForwardFlip, not through the button.
                NextPage = PageSummary;

                BackButton.Visibility = System.Windows.Visibility.Hidden;
                NextButton.Visibility = System.Windows.Visibility.Hidden;
            }
            else if (page == PageSummary)
            {
                BackButton.Visibility = System.Windows.Visibility.Hidden;
                NextButton.Visibility = System.Windows.Visibility.Hidden;
                CancelButton.Content = "Finish";
            }
            else if (page == PageError)
            {
                BackButton.Visibility = System.Windows.Visibility.Hidden;
                NextButton.Visibility = System.Windows.Visibility.Hidden;
                CancelButton.Content = "Finish";
            }
            else if (page == PageRestartRequired)
            {
                this.NextButton.Visibility = this.BackButton.Visibility = System.Windows.Visibility.Hidden;
                CancelButton.Content = "Finish";
            }

            // A button is usable only when its target exists.
            BackButton.IsEnabled = BackPage != null;
            NextButton.IsEnabled = NextPage != null;
        }

        /// <summary>
        /// Navigates as the Back button would, but is ignored when there is no target.
        /// </summary>
        public void BackwardFlip()
        {
            if (BackPage != null)
            {
                SetPage(BackPage);
            }
        }

        public void ForwardFlip()
        {
            if (NextPage != null)
            {
                SetPage(NextPage);
            }
        }

        public void Log(string message)
        {
            // The ** prefix matches MainApp's own log lines, so installer messages are easy to
            // find in the Burn log.
            Bootstrapper.Engine.Log(LogLevel.Verbose, "** " + message);
        }

        public void Log(string format, params object[] args)
        {
            this.Log(string.Format(format, args));
        }

        /// <summary>
        /// Sets ErrorOccurred, so the next SetPage shows PageError. With no PageError (a launch action
        /// that shows no page) the error is only logged.
        /// </summary>
        public void LogError(string message, params object[] args)
        {
            string formatted = string.Format(message, args);
            PageError?.LogError(formatted);

            ErrorOccurred = true;

            Log("[Error] " + formatted);
        }

        void CheckIIS()
        {
            // Reads the IIS setup keys under HKLM; a missing key or value leaves -1. Example:
            // MajorVersion 10 with a W3SVC value present passes silently, while a machine without
            // the InetStp key keeps -1 and gets the warning.
            int majorVersion = -1, w3svc = -1;
            int minorVersion = -1;

            using (Microsoft.Win32.RegistryKey components = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\InetStp\\Components"))
            {
                if (components != null)
                {
                    // The cast assumes the value is stored as a DWORD; the -1 default covers a
                    // missing value.
                    w3svc = (int)components.GetValue("W3SVC", -1);
                }
            }

            using (Microsoft.Win32.RegistryKey inetStp = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\InetStp"))
            {
                if (inetStp != null)
                {
                    majorVersion = (int)inetStp.GetValue("MajorVersion", -1);
                    minorVersion = (int)inetStp.GetValue("MinorVersion", -1);
                }
            }

            if (majorVersion < 6 || w3svc == -1)
            {
                _ = MessageBox.Show("A supported IIS version is not installed. The ASP .NET samples will not be configured.");
            }
        }
    }
}
