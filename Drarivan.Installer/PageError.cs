/*
 * Shows the errors gathered during a failed action. LogError stores each message with a time
 * stamp. When the page loads, it prints an optional cancellation line followed by the stored
 * errors and re-enables the main window's cancel button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Drarivan.Installer
{
    /// <summary>
    /// Interaction logic for PageError.xaml
    /// </summary>
    public partial class PageError : Page
    {
        MainWindow Manager;
        LaunchAction Action;

        List<string> LoggedErrors = new List<string>();

        public PageError(MainWindow manager, LaunchAction action)
        {
            InitializeComponent();
            Manager = manager;
            Action = action;
        }

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs _e)
        {
            var status = Enum.GetName(typeof(LaunchAction), Action);
            Manager.CancelButton.IsEnabled = true;
            StatusText.Text = String.Format("An error occurred during {0}", status);
            InitialText.Text = String.Format("The following errors were logged during {0}:", status);

            if (Manager.InstallCancelled)
            {
                // Assigns rather than appends, so this line always comes first and any earlier log
                // text is replaced.
                ErrorLogText.Text = DateTime.Now.ToString("[HH:mm:ss] ") + "Installation rolled back due to user cancellation.\n";
            }

            foreach (var error in LoggedErrors)
            {
                ErrorLogText.Text += error + "\n";
            }
        }

        /// <summary>
        /// Errors are only listed by Page_Loaded, so those logged after the page has loaded are not
        /// shown.
        /// </summary>
        public void LogError(string error)
        {
            LoggedErrors.Add(DateTime.Now.ToString("[HH:mm:ss] ") + error);
        }
    }
}
