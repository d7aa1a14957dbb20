using System;
using System.Windows;
using RecordImageConvert.ViewModels;

namespace RecordImageConvert.Views
{
    /// <summary>
    /// Message dialog opened with a DialogViewModel as DataContext; closes on its "Close" message.
    /// </summary>
    public partial class DialogWindow : Window
    {
        public DialogWindow()
        {
            InitializeComponent();
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            ((DialogViewModel)DataContext).Initialize();
        }
    }
}
