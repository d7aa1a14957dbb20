using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the punch hole removal page. The controls bind directly to the shared settings model.
    /// </summary>
    public class PunchHoleRemoveVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public PunchHoleRemoveVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
