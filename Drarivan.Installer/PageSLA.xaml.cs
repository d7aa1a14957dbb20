/*
 * Shows the license from the bundle's payload and gates the main window's Next button on
 * acceptance. The analytics checkbox drives the engine's AnalyticsOptOut variable, and
 * DisplayAnalyticsOptOut decides whether that checkbox is shown.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Drarivan.Installer
{
    /// <summary>
    /// Interaction logic for PageSLA.xaml
    /// </summary>
    public partial class PageSLA : Page
    {
        private MainWindow Manager;

        public PageSLA(MainWindow manager)
        {
            this.Manager = manager;

            this.InitializeComponent();

            // Load rtf document from payload
            string rtfFilePath = Path.Combine(manager.Bundle.PayloadPath, "SoftwareLicense.rtf");
            TextRange documentTextRange = new TextRange(this.SLAText.Document.ContentStart, this.SLAText.Document.ContentEnd);
            // If the file is missing, the document keeps its XAML content; the using block closes
            // the stream after Load.
            if (File.Exists(rtfFilePath))
            {
                using (FileStream fileStream = new FileStream(rtfFilePath, FileMode.Open, FileAccess.Read))
                {
                    documentTextRange.Load(fileStream, DataFormats.Rtf);
                }
            }

            if (Manager.Bootstrapper.Engine.NumericVariables.Contains("DisplayAnalyticsOptOut"))
            {
                // Any nonzero value shows and enables the checkbox, while zero hides it but keeps
                // its layout space; if the variable is absent, the XAML defaults stand.
                bool displayAnalyticsOptOut = Manager.Bootstrapper.Engine.NumericVariables["DisplayAnalyticsOptOut"] != 0;
                this.SendAnalytics.IsEnabled = displayAnalyticsOptOut;
                this.SendAnalytics.Visibility = displayAnalyticsOptOut ? Visibility.Visible : Visibility.Hidden;
            }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Manager.NextButton.IsEnabled = this.RadioAccept.IsChecked.Value;
            // Inverted: checked writes 0 and unchecked or null writes 1, set on load so the engine
            // holds a value even without a click.
            Manager.Bootstrapper.Engine.NumericVariables["AnalyticsOptOut"] = (this.SendAnalytics.IsChecked ?? false) ? 0 : 1;
        }

        private void OnSendAnalyticsClick(object sender, RoutedEventArgs e)
        {
            Manager.Bootstrapper.Engine.NumericVariables["AnalyticsOptOut"] = (this.SendAnalytics.IsChecked ?? false) ? 0 : 1;
        }

        private void RadioNoAccept_Checked(object sender, RoutedEventArgs e)
        {
            // The two radios are kept exclusive here, and Next follows the accept choice.
            RadioAccept.IsChecked = false;
            Manager.NextButton.IsEnabled = false;
        }

        private void RadioAccept_Checked(object sender, RoutedEventArgs e)
        {
            RadioNoAccept.IsChecked = false;
            Manager.NextButton.IsEnabled = true;
        }
    }
}
