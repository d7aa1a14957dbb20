using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the smoothing (bleed-through) page. The controls bind directly to the shared settings model. The level
    /// limits come from the device capabilities.
    /// </summary>
    public class SmoothingVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public SmoothingVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public int smoothingLevelMax
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.smoothing.levelMax; }
        }

        public int smoothingLevelMin
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.smoothing.levelMin; }
        }
    }
}
