/*
 * Keeps the AdvancedSettingsModel passed in by its creator so the view can bind to it; Initialize
 * does nothing.
 */
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.Windows;
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class CarriersheetVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }
        public void Initialize()
        {

        }
        public CarriersheetVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
