using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the transfer count page. The controls bind directly to the shared settings model.
    /// </summary>
    public class xferCountVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public xferCountVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
