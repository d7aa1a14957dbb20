using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the quiet mode page. The controls bind directly to the shared settings model.
    /// </summary>
    public class QuietModeVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public QuietModeVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
