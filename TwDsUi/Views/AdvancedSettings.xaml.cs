using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using TwDsUi.ViewModels;

namespace TwDsUi.Views
{
    /// <summary>
    /// The advanced settings dialog: the category tree picks the page that AdvancedSettingsVM
    /// shows. The pages change the view model's model; OK closes with true so that the caller
    /// keeps the changes, Cancel closes with false.
    /// </summary>
    public partial class AdvancedSettings : Window
    {
        public AdvancedSettings(AdvancedSettingsVM vm)
        {
            InitializeComponent();
            DataContext = vm;
            // The window handle exists from SourceInitialized on; the colour dropout page's colour
            // dialog is owned by it.
            SourceInitialized += (sender, e) => vm.HANDLE = new WindowInteropHelper(this).Handle;
        }

        private void Tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TreeViewItem item = e.NewValue as TreeViewItem;
            if (item != null)
                ((AdvancedSettingsVM)DataContext).SelectedItemChangedCMD.Execute(item);
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
