using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the document cropping page (deskew, end-of-page detection and edge cut together).
    /// The controls bind directly to the shared settings model.
    /// </summary>
    public class CroppingVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public CroppingVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
