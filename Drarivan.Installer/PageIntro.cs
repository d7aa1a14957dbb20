/*
 * Fills the bundle name into the welcome text and picks the instructions: the resume message when
 * the engine was restarted after a reboot, otherwise the new-install message with the name filled
 * in.
 */
using System.Windows.Controls;

namespace Drarivan.Installer
{
    /// <summary>
    /// Interaction logic for PageIntro.xaml
    /// </summary>
    public partial class PageIntro : Page
    {
        private string newInstallInstructions = "This will install {0} on your computer. To continue, click Next.";
        private string resumeInstallInstructions = "Click Next to resume the installation.";

        public PageIntro(MainWindow manager)
        {
            InitializeComponent();
            WelcomeText.Text = string.Format(WelcomeText.Text, manager.Bundle.Name);
            var instructionFormat = manager.Bootstrapper.Command.Resume != Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ResumeType.Reboot ? newInstallInstructions : resumeInstallInstructions;
            InstructionsText.Text = string.Format(instructionFormat, manager.Bundle.Name);
        }
    }

}
