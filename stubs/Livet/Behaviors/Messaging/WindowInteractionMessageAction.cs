// Stand-in for the Livet library, written from its callers (TwDsUi, RecordImageConvert).
using System.Windows;
using Livet.Messaging;
using Livet.Messaging.Windows;

namespace Livet.Behaviors.Messaging
{
    /// <summary>
    /// Carries out a WindowActionMessage on the window that holds the element.
    /// </summary>
    public class WindowInteractionMessageAction : InteractionMessageAction
    {
        protected internal override void Invoke(FrameworkElement element, InteractionMessage message)
        {
            var window = Window.GetWindow(element);
            if (message is WindowActionMessage windowAction && window != null
                && windowAction.Action == WindowAction.Close)
            {
                window.Close();
            }
        }
    }
}
