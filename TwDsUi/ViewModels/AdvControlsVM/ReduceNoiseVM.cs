using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the noise reduction page. The controls bind directly to the shared settings model.
    /// </summary>
    public class ReduceNoiseVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public ReduceNoiseVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
