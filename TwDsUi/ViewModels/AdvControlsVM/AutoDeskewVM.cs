using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the automatic deskew page. The controls bind directly to the shared settings model.
    /// </summary>
    public class AutoDeskewVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public AutoDeskewVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
