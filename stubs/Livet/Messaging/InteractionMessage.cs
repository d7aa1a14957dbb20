// Stand-in for the Livet library, written from its callers (TwDsUi, RecordImageConvert).
namespace Livet.Messaging
{
    /// <summary>
    /// A request from a view model to its view; the view's actions with the same key carry it out.
    /// </summary>
    public class InteractionMessage
    {
        public InteractionMessage(string messageKey)
        {
            MessageKey = messageKey;
        }

        public string MessageKey { get; }
    }
}
