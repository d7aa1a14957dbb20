/*
 * Shows the completion summary for the launch action and, unless uninstalling, offers to open the
 * install folder and user guide when the main window's Cancel button is clicked. The constructor
 * fills the text templates, and Page_Loaded wires up the actions.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Drarivan.Installer
{
    /// <summary>
    /// Interaction logic for PageSummary.xaml
    /// </summary>
    public partial class PageSummary : Page
    {
        private MainWindow Manager;
        private LaunchAction Action;

        public PageSummary(MainWindow manager, LaunchAction action)
        {
            this.InitializeComponent();
            this.Manager = manager;
            this.Action = action;

            this.WelcomeText.Text = String.Format(WelcomeText.Text, Action);
            this.SummaryText.Text = String.Format(SummaryText.Text, Action.ToString().ToLower(), Manager.Bundle.Name);

            if (action == LaunchAction.Uninstall)
            {
                // After uninstall there is nothing to open, so both options are hidden and
                // cleared, which also keeps the Cancel handler from acting on them.
                this.ExploreDirectory.Visibility = this.ExploreUserGuide.Visibility = Visibility.Hidden;
                this.ExploreDirectory.IsChecked = this.ExploreUserGuide.IsChecked = false;
            }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Manager.CancelButton.Click += (s, _e) =>
            {
                // Each option runs on its own; a missing target is logged through the main window
                // rather than opened.
                if (this.ExploreDirectory.IsChecked == true)
                {
                    if (Directory.Exists(Manager.Bundle.InstallPath))
                    {
                        Process.Start(Manager.Bundle.InstallPath);
                    }
                    else
                    {
                        Manager.LogError("InstallPath directory does not exist: {0}", Manager.Bundle.InstallPath);
                    }
                }
                if (this.ExploreUserGuide.IsChecked == true)
                {
                    // UserGuide holds a path taken relative to InstallPath; Path.Combine returns
                    // it unchanged if it is already rooted.
                    string userGuideFilepath = Path.Combine(Manager.Bundle.InstallPath, Manager.Bootstrapper.Engine.StringVariables["UserGuide"]);
                    if (File.Exists(userGuideFilepath))
                    {
                        Process.Start(userGuideFilepath);
                    }
                    else
                    {
                        Manager.LogError("UserGuide url file does not exist: {0}", userGuideFilepath);
                    }
                }
            };
        }
    }
}
