/*
 * Gives a blank-removal page the shared AdvancedSettingsModel and the device's level range. Both
 * bounds are read from the main window's dialog parameters on every get.
 */
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.Windows;
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class BlankRemovalVM : PageVM
    {
        #region プロパティ
        #endregion

        #region Constructors
        public BlankRemovalVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
        public void Initialize()
        {

        }
        #endregion

        public AdvancedSettingsModel model { get; set; }

        /// <summary>
        /// Not cached, so it reflects the device capabilities at the time of reading.
        /// </summary>
        public int blankRemovallevelMax
        {
            get
            {
                return Views.MainWindow.s_DlgParam.deviceCap.blankRemoval.levelMax;
            }
        }

        public int blankRemovallevelMin
        {
            get
            {
                return Views.MainWindow.s_DlgParam.deviceCap.blankRemoval.levelMin;
            }
        }

    }
}
