using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the dust removal page. The controls bind directly to the shared settings model. The level
    /// limits come from the device capabilities.
    /// </summary>
    public class DustRemovalVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public DustRemovalVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public uint dustRemovalLevelMax
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.dustRemoval.levelMax; }
        }

        public uint dustRemovalLevelMin
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.dustRemoval.levelMin; }
        }
    }
}
