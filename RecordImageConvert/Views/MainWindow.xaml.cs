using System;
using System.Windows;
using RecordImageConvert.ViewModels;

namespace RecordImageConvert.Views
{
    /// <summary>
    /// Main window: source path, open and convert buttons, version; opens DialogWindow for the
    /// view model's "ShowDialogCommand" messages.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            ((MainWindowViewModel)DataContext).Initialize();
        }
    }
}
