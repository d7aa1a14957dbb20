// Stand-in for the Livet library, written from its callers (TwDsUi, RecordImageConvert).
using System;
using Livet.Messaging;

namespace Livet
{
    /// <summary>
    /// Base of view models: a NotificationObject with a messenger through which it asks its view to act.
    /// </summary>
    public class ViewModel : NotificationObject, IDisposable
    {
        /// <summary>
        /// Messages raised here reach the actions that the bound view listens with.
        /// </summary>
        public InteractionMessenger Messenger { get; } = new InteractionMessenger();

        /// <summary>
        /// Detaches the views that listen to this view model's messenger.
        /// </summary>
        public void Dispose()
        {
            Messenger.Clear();
        }
    }
}
