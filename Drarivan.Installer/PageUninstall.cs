/*
 * Shows the uninstall page: the constructor uses the welcome and instructions texts as format
 * strings, inserting the bundle name wherever they hold {0}.
 */
using System.Windows.Controls;

namespace Drarivan.Installer
{
    /// <summary>
    /// Interaction logic for PageUninstall.xaml
    /// </summary>
    public partial class PageUninstall : Page
    {
        public PageUninstall(MainWindow manager)
        {
            InitializeComponent();
            WelcomeText.Text = string.Format(WelcomeText.Text, manager.Bundle.Name);
            InstructionsText.Text = string.Format(InstructionsText.Text, manager.Bundle.Name);
        }
    }
}
