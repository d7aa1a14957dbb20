/*
 * Lets the user pick the install folder. The constructor builds a default under the shared
 * Documents folder, and Browse replaces it through a folder dialog. Every assignment to
 * InstallPath also writes the bundle's install path and shows a shortened copy in the label.
 */
using System.Windows;
using System.Windows.Controls;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Drarivan.Installer
{
    /// <summary>
    /// Interaction logic for PageDestination.xaml
    /// </summary>
    public partial class PageDestination : Page
    {
        MainWindow Manager;
        string _installPath;

        public string InstallPath
        {
            get
            {
                return _installPath;
            }
            set
            {
                _installPath = Manager.Bundle.InstallPath = value;

                // WPF sizes are in units of 96 per inch, while GDI fonts take points at 72 per
                // inch, so a size of 16 units becomes a 12 point font.
                Font font = new Font(DestinationText.FontFamily.Source, (float)DestinationText.FontSize * 72 / 96);
                System.Drawing.Size size = new System.Drawing.Size((int)DestinationText.Width, 0);
                TextFormatFlags flags = TextFormatFlags.ModifyString | TextFormatFlags.PathEllipsis;

                // ModifyString makes MeasureText write the ellipsized path into the string it is
                // given, so a copy is measured to keep value and _installPath unchanged.
                string tmpString = string.Copy(value);
                TextRenderer.MeasureText(tmpString, font, size, flags);
                font.Dispose();
                DestinationText.Content = tmpString;

                // The shortened text ends at the first null character written into the copy; when
                // there is none, the copy is shown whole.
                int pos = tmpString.IndexOf((char)0);
                DestinationText.Content = pos >= 0 ? tmpString.Substring(0, pos) : tmpString;
            }
        }

        public PageDestination(MainWindow manager)
        {
            InitializeComponent();
            Manager = manager;
            InitialText.Text = string.Format(InitialText.Text, manager.Bundle.Name);

            var folderFormat = manager.Bootstrapper.Engine.StringVariables["InstallDirectoryFormat"];
            var folderName = string.Format(folderFormat, manager.Bundle.VersionMajor);
            // Default folder: the shared Documents folder\Drarivan\ plus the engine's format
            // string filled with the major version.
            InstallPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments), "Drarivan", folderName);
        }

        private void Browse_Click(object sender, RoutedEventArgs e)
        {
            using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                dialog.SelectedPath = InstallPath;
                dialog.ShowDialog();
                InstallPath = dialog.SelectedPath;
            }       
        }
    }
}
