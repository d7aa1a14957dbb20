// Stand-in for the Livet library, written from its callers (TwDsUi, RecordImageConvert).
using System;
using System.Windows;
using Livet.Messaging;

namespace Livet.Behaviors.Messaging
{
    /// <summary>
    /// Opens a new WindowType window, owned by the element's window, with the TransitionMessage's view
    /// model as its DataContext; in Modal mode it returns once the window has closed.
    /// </summary>
    public class TransitionInteractionMessageAction : InteractionMessageAction
    {
        public Type WindowType { get; set; }

        public TransitionMode Mode { get; set; }

        protected internal override void Invoke(FrameworkElement element, InteractionMessage message)
        {
            if (!(message is TransitionMessage transition))
            {
                return;
            }

            var window = (Window)Activator.CreateInstance(WindowType);
            window.DataContext = transition.TransitionViewModel;
            window.Owner = Window.GetWindow(element);
            if (Mode == TransitionMode.Modal)
            {
                window.ShowDialog();
            }
            else
            {
                window.Show();
            }
        }
    }
}
