using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the thick text page. The controls bind directly to the shared settings model. The level
    /// limits come from the device capabilities.
    /// </summary>
    public class ThickDotEdgeVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public ThickDotEdgeVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public uint thickTextLevelMax
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.thickText.levelMax; }
        }

        public uint thickTextLevelMin
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.thickText.levelMin; }
        }
    }
}
