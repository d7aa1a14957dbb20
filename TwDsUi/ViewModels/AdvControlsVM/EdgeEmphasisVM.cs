using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the edge emphasis page. The controls bind directly to the shared settings model. The level
    /// limits come from the device capabilities.
    /// </summary>
    public class EdgeEmphasisVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public EdgeEmphasisVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public uint edgeEnhanceLevelMax
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.edgeEnhance.levelMax; }
        }

        public uint edgeEnhanceLevelMin
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.edgeEnhance.levelMin; }
        }
    }
}
