/*
 * Fills the restart page's XAML text templates with the launch action and bundle name, and keeps
 * the main window's PerformRestart flag in step with the restart checkbox.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace Drarivan.Installer
{
    /// <summary>
    /// Interaction logic for PageRestartRequired.xaml
    /// </summary>
    public partial class PageRestartRequired : Page
    {
        private MainWindow Manager;
        private LaunchAction Action;

        public PageRestartRequired(MainWindow manager, LaunchAction action)
        {
            this.InitializeComponent();
            this.Manager = manager;
            this.Action = action;

            // The XAML text is a format template: {0} gets the action, e.g. Install, and the
            // summary gets install plus the bundle name as {1}.
            this.WelcomeText.Text = String.Format(WelcomeText.Text, Action);
            this.SummaryText.Text = String.Format(SummaryText.Text, Action.ToString().ToLower(), Manager.Bundle.Name);
        }

        private static void Restart()
        {
            ProcessStartInfo runAdminCmd = new ProcessStartInfo();
            runAdminCmd.WindowStyle = ProcessWindowStyle.Hidden;
            runAdminCmd.FileName = "cmd";
            // Reboots with zero delay; cmd /C exits once the command has run.
            runAdminCmd.Arguments = "/C shutdown -r -t 0";
            Process.Start(runAdminCmd);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Seeded on load so an unclicked default still counts; a null check state counts as
            // false.
            Manager.PerformRestart = this.RestartNow.IsChecked ?? false;
        }

        private void OnRestartNowCheckboxClick(object sender, RoutedEventArgs e)
        {
            Manager.PerformRestart = this.RestartNow.IsChecked ?? false;
        }
    }
}
