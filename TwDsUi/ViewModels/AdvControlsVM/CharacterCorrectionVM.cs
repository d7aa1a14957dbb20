/*
 * Presents two model flags, ThickTextIsCK and DotTextCombineIsCK, as one enable box plus a choice
 * between Bold and Blurred. The chosen type is remembered here, not in the model. Enabling sets
 * exactly the flag for that type and clears the other, while disabling clears both. The level
 * bounds are read from device capabilities on each get.
 */
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.Windows;
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class CharacterCorrectionVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }
        public void Initialize()
        {

        }
        public CharacterCorrectionVM(AdvancedSettingsModel model)
        {
            this.model = model;

            // Bold only when ThickTextIsCK is set; otherwise Blurred, which is also the default
            // when neither flag is set.
            _characterCorrection = model.ThickTextIsCK? CharacterCorrectionType.Bold : CharacterCorrectionType.Blurred;

        }

        public bool CharacterCorrectionIsCK
        {
            // Enabled when either flag is set.
            get { return (model.ThickTextIsCK || model.DotTextCombineIsCK); }
            set
            {
                if (value)
                {
                    // The remembered choice decides which flag to set, so turning correction back
                    // on restores the last type picked.
                    if (CharacterCorrection == CharacterCorrectionType.Blurred)
                    {
                        model.DotTextCombineIsCK = true;
                        model.ThickTextIsCK = false;
                    }
                    else
                    {
                        model.DotTextCombineIsCK = false;
                        model.ThickTextIsCK = true;
                    }
                }
                else
                {
                    model.DotTextCombineIsCK = false;
                    model.ThickTextIsCK = false;
                }
                RaisePropertyChanged();
            }
        }
        private CharacterCorrectionType _characterCorrection;
        public enum CharacterCorrectionType
        {
            Bold,
            Blurred
        }
        /// <summary>
        /// Choosing a type also writes the flags, which turns correction on even if it was off, so
        /// the enable check box is told of the change too.
        /// </summary>
        public CharacterCorrectionType CharacterCorrection
        {
            get { return _characterCorrection; }
            set
            {
                _characterCorrection = value;
                if (value == CharacterCorrectionType.Blurred)
                {
                    model.DotTextCombineIsCK = true;
                    model.ThickTextIsCK = false;
                }
                else
                {
                    model.DotTextCombineIsCK = false;
                    model.ThickTextIsCK = true;
                }
                RaisePropertyChanged();
                RaisePropertyChanged("CharacterCorrectionIsCK");
            }
        }

        /// <summary>
        /// Thick-text level bounds come from the main window's device capabilities and are not
        /// cached.
        /// </summary>
        public uint thickTextLevelMax
        {
            get
            {
                return Views.MainWindow.s_DlgParam.deviceCap.thickText.levelMax;
            }
        }

        public uint thickTextLevelMin
        {
            get
            {
                return Views.MainWindow.s_DlgParam.deviceCap.thickText.levelMin;
            }
        }
    }
}
