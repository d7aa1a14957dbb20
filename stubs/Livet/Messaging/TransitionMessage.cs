// Stand-in for the Livet library, written from its callers (TwDsUi, RecordImageConvert).
namespace Livet.Messaging
{
    /// <summary>
    /// Asks the view to open another window whose DataContext is the given view model.
    /// </summary>
    public class TransitionMessage : InteractionMessage
    {
        public TransitionMessage(ViewModel transitionViewModel, string messageKey)
            : base(messageKey)
        {
            TransitionViewModel = transitionViewModel;
        }

        public ViewModel TransitionViewModel { get; }
    }

    /// <summary>
    /// How the transition's window is shown: beside its owner, or modal (Raise returns once it closes).
    /// </summary>
    public enum TransitionMode
    {
        Normal,
        Modal
    }
}
