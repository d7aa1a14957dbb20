using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the automatic colour level page. The controls bind directly to the shared settings model. The level
    /// limits come from the device capabilities.
    /// </summary>
    public class AutoColorLevelVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public AutoColorLevelVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public int monoColorDetectLevelMax
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.autoColorLevel.monoColorDetectLevelMax; }
        }

        public int monoColorDetectLevelMin
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.autoColorLevel.monoColorDetectLevelMin; }
        }

        public int monoGrayDetectLevelMax
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.autoColorLevel.monoGrayDetectLevelMax; }
        }

        public int monoGrayDetectLevelMin
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.autoColorLevel.monoGrayDetectLevelMin; }
        }
    }
}
