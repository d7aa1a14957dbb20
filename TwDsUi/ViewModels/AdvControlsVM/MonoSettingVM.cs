using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the black-and-white threshold page. The controls bind directly to the shared settings model. The level
    /// limits come from the device capabilities.
    /// </summary>
    public class MonoSettingVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public MonoSettingVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public uint manualLevelMax
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.monoThreshold.manualLevelMax; }
        }

        public uint manualLevelMin
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.monoThreshold.manualLevelMin; }
        }
    }
}
