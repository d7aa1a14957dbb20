using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the automatic image rotation page. The controls bind directly to the shared settings model.
    /// </summary>
    public class AutoImageRotationVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public AutoImageRotationVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
