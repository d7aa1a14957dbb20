using System;
using System.Diagnostics;

namespace TwUiLog
{
    /// <summary>
    /// Log of the settings UI: each line goes to the trace listeners with the time it was written.
    /// </summary>
    public static class Logger
    {
        public static void Write(string message)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message);
        }
    }
}
