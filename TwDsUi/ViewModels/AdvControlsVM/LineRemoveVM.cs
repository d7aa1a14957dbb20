using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Backs the line removal page. The controls bind directly to the shared settings model. The
    /// length limits come from the device capabilities, in the unit that the settings use.
    /// </summary>
    public class LineRemoveVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        public LineRemoveVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        private bool IsMetric
        {
            get { return model.param.enhanced.lineRemove.unit == TwDsUiSample.TwUiIfDefines.TWDSUI_UNITTYPE.MM; }
        }

        public uint minLengthMax
        {
            get { return IsMetric ? Views.MainWindow.s_DlgParam.deviceCap.lineRemove.minLengthMaxMm : Views.MainWindow.s_DlgParam.deviceCap.lineRemove.minLengthMaxInch; }
        }

        public uint minLengthMin
        {
            get { return IsMetric ? Views.MainWindow.s_DlgParam.deviceCap.lineRemove.minLengthMinMm : Views.MainWindow.s_DlgParam.deviceCap.lineRemove.minLengthMinInch; }
        }

        public uint dashedLengthMax
        {
            get { return IsMetric ? Views.MainWindow.s_DlgParam.deviceCap.lineRemove.dashedLengthMaxMm : Views.MainWindow.s_DlgParam.deviceCap.lineRemove.dashedLengthMaxInch; }
        }

        public uint dashedLengthMin
        {
            get { return IsMetric ? Views.MainWindow.s_DlgParam.deviceCap.lineRemove.dashedLengthMinMm : Views.MainWindow.s_DlgParam.deviceCap.lineRemove.dashedLengthMinInch; }
        }
    }
}
