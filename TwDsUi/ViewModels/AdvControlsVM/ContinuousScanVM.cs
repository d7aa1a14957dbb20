using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the continuous scan page. The controls bind directly to the shared settings model.
    /// </summary>
    public class ContinuousScanVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public ContinuousScanVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
