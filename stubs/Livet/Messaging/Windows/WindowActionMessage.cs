// Stand-in for the Livet library, written from its callers (TwDsUi, RecordImageConvert).
namespace Livet.Messaging.Windows
{
    /// <summary>
    /// Asks the view to act on its own window.
    /// </summary>
    public class WindowActionMessage : InteractionMessage
    {
        public WindowActionMessage(WindowAction action, string messageKey)
            : base(messageKey)
        {
            Action = action;
        }

        public WindowAction Action { get; }
    }

    public enum WindowAction
    {
        Close
    }
}
