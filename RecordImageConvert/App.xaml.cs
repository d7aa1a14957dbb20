/*
 * Hands the application's dispatcher to Livet at startup, so Livet code can reach the UI thread.
 */
using System.Windows;

namespace RecordImageConvert
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : System.Windows.Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Livet
            Livet.DispatcherHelper.UIDispatcher = this.Dispatcher;
        }
    }
}
