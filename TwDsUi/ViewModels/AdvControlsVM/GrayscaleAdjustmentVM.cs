using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the grayscale adjustment page (brightness and contrast of the tone settings). The
    /// controls bind directly to the shared settings model. The level
    /// limits come from the device capabilities.
    /// </summary>
    public class GrayscaleAdjustmentVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public GrayscaleAdjustmentVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public int brightnessLevelMax
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.colorTone.manualBrightnessLevelMax; }
        }

        public int brightnessLevelMin
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.colorTone.manualBrightnessLevelMin; }
        }

        public int contrastLevelMax
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.colorTone.manualContrastLevelMax; }
        }

        public int contrastLevelMin
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.colorTone.manualContrastLevelMin; }
        }
    }
}
