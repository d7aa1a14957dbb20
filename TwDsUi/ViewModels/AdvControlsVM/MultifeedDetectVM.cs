using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the multifeed detection page. The controls bind directly to the shared settings model.
    /// </summary>
    public class MultifeedDetectVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public MultifeedDetectVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
