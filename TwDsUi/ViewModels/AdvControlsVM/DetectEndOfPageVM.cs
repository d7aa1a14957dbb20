using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the end-of-page detection page. The controls bind directly to the shared settings model.
    /// </summary>
    public class DetectEndOfPageVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public DetectEndOfPageVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
