// Stand-in for the Livet library, written from its callers (TwDsUi, RecordImageConvert).
using System;

namespace Livet.Messaging
{
    /// <summary>
    /// Carries a view model's messages to the views listening to it (see Livet.Behaviors.Messaging.MessageListener).
    /// </summary>
    public class InteractionMessenger
    {
        /// <summary>
        /// Raised for each message; the listening views subscribe here.
        /// </summary>
        public event Action<InteractionMessage> Raised;

        /// <summary>
        /// Hands the message to the listening views on the UI thread and returns once they have acted
        /// (a modal window has closed).
        /// </summary>
        public void Raise(InteractionMessage message)
        {
            var handler = Raised;
            if (handler == null)
            {
                return;
            }

            var dispatcher = DispatcherHelper.UIDispatcher;
            if (dispatcher != null && !dispatcher.CheckAccess())
            {
                dispatcher.Invoke(() => handler(message));
            }
            else
            {
                handler(message);
            }
        }

        /// <summary>
        /// Drops every listener.
        /// </summary>
        internal void Clear()
        {
            Raised = null;
        }
    }
}
