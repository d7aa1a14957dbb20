// Stand-in for the Livet library, written from its callers (TwDsUi, RecordImageConvert).
// A view listens to the messenger of the view model in its DataContext:
//   xmlns:l="clr-namespace:Livet.Behaviors.Messaging;assembly=Livet"
//   <l:MessageListener.Actions>
//       <l:TransitionInteractionMessageAction MessageKey="Key" WindowType="{x:Type v:SomeWindow}" Mode="Modal" />
//       <l:WindowInteractionMessageAction MessageKey="Close" />
//   </l:MessageListener.Actions>
using System.Collections.ObjectModel;
using System.Windows;
using Livet.Messaging;

namespace Livet.Behaviors.Messaging
{
    /// <summary>
    /// Attaches message actions to an element; each message raised by the Messenger of the element's
    /// ViewModel (DataContext) goes to the actions with its key.
    /// </summary>
    public static class MessageListener
    {
        // Registered under another name so that XAML fills the collection through GetActions.
        private static readonly DependencyProperty ActionsProperty = DependencyProperty.RegisterAttached(
            "ShadowActions", typeof(InteractionMessageActionCollection), typeof(MessageListener));

        public static InteractionMessageActionCollection GetActions(FrameworkElement element)
        {
            var actions = (InteractionMessageActionCollection)element.GetValue(ActionsProperty);
            if (actions == null)
            {
                actions = new InteractionMessageActionCollection(element);
                element.SetValue(ActionsProperty, actions);
            }
            return actions;
        }
    }

    /// <summary>
    /// The actions of one element, subscribed to the messenger of its current view model.
    /// </summary>
    public class InteractionMessageActionCollection : Collection<InteractionMessageAction>
    {
        private readonly FrameworkElement _element;
        private InteractionMessenger _messenger;

        internal InteractionMessageActionCollection(FrameworkElement element)
        {
            _element = element;
            element.DataContextChanged += (sender, e) => Listen(e.NewValue);
            Listen(element.DataContext);
        }

        private void Listen(object dataContext)
        {
            if (_messenger != null)
            {
                _messenger.Raised -= OnRaised;
            }
            _messenger = (dataContext as ViewModel)?.Messenger;
            if (_messenger != null)
            {
                _messenger.Raised += OnRaised;
            }
        }

        private void OnRaised(InteractionMessage message)
        {
            foreach (var action in this)
            {
                if (action.MessageKey == message.MessageKey)
                {
                    action.Invoke(_element, message);
                }
            }
        }
    }

    /// <summary>
    /// What a view does with the messages of one key.
    /// </summary>
    public abstract class InteractionMessageAction
    {
        public string MessageKey { get; set; }

        protected internal abstract void Invoke(FrameworkElement element, InteractionMessage message);
    }
}
