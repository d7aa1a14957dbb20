/*
 * Holds an AdvancedSettingsModel for the view. The parameterless constructor leaves model null
 * until the property is set, and Initialize does nothing.
 */
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.Windows;
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class BlurredCharacterCorrectionVM : PageVM
    {
        #region プロパティ
        #endregion

        #region Constructors
        public BlurredCharacterCorrectionVM()
        {

        }

        public BlurredCharacterCorrectionVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
        public void Initialize()
        {

        }
        #endregion

        public AdvancedSettingsModel model { get; set; }
    }
}
