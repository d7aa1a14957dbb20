using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the edge cut page. The controls bind directly to the shared settings model.
    /// </summary>
    public class EdgeCutVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public EdgeCutVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
