using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the plastic card page. The controls bind directly to the shared settings model.
    /// </summary>
    public class PlasticCardVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public PlasticCardVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
