using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the image rotation page. The controls bind directly to the shared settings model.
    /// </summary>
    public class RotateImageVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public RotateImageVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
