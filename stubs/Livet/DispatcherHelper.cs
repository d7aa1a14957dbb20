// Stand-in for the Livet library, written from its callers (TwDsUi, RecordImageConvert).
using System.Windows.Threading;

namespace Livet
{
    /// <summary>
    /// Holds the UI dispatcher, set by the application at startup; messages raised on another
    /// thread are handed to the views through it.
    /// </summary>
    public static class DispatcherHelper
    {
        public static Dispatcher UIDispatcher { get; set; }
    }
}
