using System;
using System.Diagnostics;

namespace PriteZo.WELVANIX.Global.Common.Library.Utils
{
    /// <summary>
    /// Times a block: the message is traced at the start, each Lapsed call traces the time since
    /// the start, and Dispose traces the total.
    /// </summary>
    public class PerformanceMonitor : IDisposable
    {
        private readonly Stopwatch _stopwatch = Stopwatch.StartNew();
        private readonly string _message;

        public PerformanceMonitor(string message)
        {
            _message = message;
            Trace.WriteLine(message);
        }

        public void Lapsed(string message)
        {
            Trace.WriteLine($"{message} [{_stopwatch.ElapsedMilliseconds} ms]");
        }

        public void Dispose()
        {
            _stopwatch.Stop();
            Trace.WriteLine($"{_message} DONE [{_stopwatch.ElapsedMilliseconds} ms]");
        }
    }
}
