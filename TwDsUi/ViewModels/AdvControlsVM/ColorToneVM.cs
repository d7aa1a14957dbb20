/*
 * Gives the colour tone page the settings model it edits and the allowed range of five manual
 * levels: brightness, contrast, shadow, highlight and gamma. Each range getter reads
 * MainWindow.s_DlgParam.deviceCap.colorTone again on every call and keeps nothing itself. These
 * getters therefore depend on ShowMainDialog having stored its parameters in s_DlgParam before the
 * page is bound. The model reference is kept exactly as the constructor receives it.
 */
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the colour tone page. The controls bind directly to the shared settings model. The level
    /// limits come from the device capabilities.
    /// </summary>
    public class ColorToneVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public ColorToneVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        /// <summary>
        /// Each Min and Max pair is passed on exactly as the device reports it. These getters
        /// neither check nor swap a Max that is smaller than its Min.
        /// </summary>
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

        public int shadowLevelMax
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.colorTone.manualShadowLevelMax; }
        }

        public int shadowLevelMin
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.colorTone.manualShadowLevelMin; }
        }

        public int highlightLevelMax
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.colorTone.manualHighlightLevelMax; }
        }

        public int highlightLevelMin
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.colorTone.manualHighlightLevelMin; }
        }

        public int gammaLevelMax
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.colorTone.manualGammaLevelMax; }
        }

        public int gammaLevelMin
        {
            get { return Views.MainWindow.s_DlgParam.deviceCap.colorTone.manualGammaLevelMin; }
        }
    }
}
