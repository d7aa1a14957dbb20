using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the edge fill page. The controls bind directly to the shared settings model.
    /// </summary>
    public class EdgeFillVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public EdgeFillVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
