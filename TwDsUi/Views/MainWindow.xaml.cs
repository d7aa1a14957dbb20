using System;
using System.Windows;
using System.Windows.Interop;
using TwDsUi.Models;
using TwDsUi.ViewModels;
using TwDsUiSample;

namespace TwDsUi.Views
{
    /// <summary>
    /// The main dialog that the data source opens with DSUI_CMD_SHOWMAINDIALOG. ShowMainDialog is
    /// the entry: it takes the data source's settings and capabilities and returns the message
    /// with which the dialog closed (OK pressed or closed) and the parameter sets to use.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The parameters of the dialog being shown: the device capabilities the pages read, and
        /// the dialog's own copies of the parameter sets.
        /// </summary>
        public static TwUiIfDefines.SHOWMAINDIALOG_PARAM s_DlgParam;

        /// <summary>
        /// Document scanners are the devices that speak the ADS2 or ECL command version.
        /// </summary>
        public static bool IsDocumentScanner
        {
            get
            {
                return s_DlgParam.deviceCap.scannerCommandVersion == TwUiIfDefines.SCANNER_COMMAND_VERSION_ADS2
                    || s_DlgParam.deviceCap.scannerCommandVersion == TwUiIfDefines.SCANNER_COMMAND_VERSION_ECL;
            }
        }

        /// <summary>
        /// Shows the dialog on the settings of param and waits until it is closed. With OK the
        /// answer is DSUI_CMD_MAINDIALOGOKPRESSED and holds the edited parameter sets; otherwise it is
        /// DSUI_CMD_MAINDIALOGCLOSEPRESSED and holds the parameter sets of param unchanged.
        /// </summary>
        public static TwUiIfDefines.CLOSEPRESSED_PARAM ShowMainDialog(TwUiIfDefines.SHOWMAINDIALOG_PARAM param)
        {
            s_DlgParam = param;
            // The dialog edits copies of the parameter arrays; the arrays of param stay as they are.
            s_DlgParam.presetParamAry.param = (TwUiIfDefines.TWDSUI_SCANNER_PARAMETERS[])param.presetParamAry.param?.Clone();
            s_DlgParam.userParamAry.param = (TwUiIfDefines.TWDSUI_SCANNER_PARAMETERS[])param.userParamAry.param?.Clone();

            MainWindow window = new MainWindow();
            if (param.hParentWnd != 0)
                new WindowInteropHelper(window).Owner = new IntPtr(param.hParentWnd);
            bool ok = window.ShowDialog() == true;
            TwUiLog.Logger.Write(ok ? "MainDialog:OK" : "MainDialog:Close");

            TwUiIfDefines.SHOWMAINDIALOG_PARAM answer = ok ? s_DlgParam : param;
            TwUiIfDefines.CLOSEPRESSED_PARAM result = new TwUiIfDefines.CLOSEPRESSED_PARAM();
            result.commandId = ok ? TwUiIfDefines.DSUI_CMD_MAINDIALOGOKPRESSED : TwUiIfDefines.DSUI_CMD_MAINDIALOGCLOSEPRESSED;
            result.presetParamAry = answer.presetParamAry;
            result.userParamAry = answer.userParamAry;
            result.customPaperAry = answer.customPaperAry;
            return result;
        }

        /// <summary>
        /// The array that holds the selected parameter set: selectParamType picks presets or profiles.
        /// </summary>
        private static TwUiIfDefines.TWDSUI_SCANNER_PARAMETERS_ARRAY SelectedArray
        {
            get
            {
                return s_DlgParam.selectParamType == TwUiIfDefines.TWDSUI_SELECTPARAMTYPE.PRESET
                    ? s_DlgParam.presetParamAry : s_DlgParam.userParamAry;
            }
        }

        public MainWindow()
        {
            InitializeComponent();
            SettingName.Text = SelectedArray.param[SelectedArray.selectIndex].name;
        }

        /// <summary>
        /// Opens the advanced settings on the selected parameter set; OK there writes the edited set
        /// back into the dialog's copy.
        /// </summary>
        private void AdvancedSettings_Click(object sender, RoutedEventArgs e)
        {
            TwUiIfDefines.TWDSUI_SCANNER_PARAMETERS_ARRAY selected = SelectedArray;
            AdvancedSettingsModel model = new AdvancedSettingsModel(selected.param[selected.selectIndex], IsDocumentScanner);
            AdvancedSettingsVM vm = new AdvancedSettingsVM(model, null);
            vm.Initialize();
            AdvancedSettings dialog = new AdvancedSettings(vm);
            dialog.Owner = this;
            if (dialog.ShowDialog() == true)
            {
                selected.param[selected.selectIndex] = model.param;
                TwUiLog.Logger.Write("AdvancedSettings:OK");
            }
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
