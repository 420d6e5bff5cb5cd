/*
 * Level and message of one log event; only this assembly can create or fill it.
 */
using System;

namespace FENLEVIA.Common.Logs
{
    public class LogEventArgs : EventArgs
    {
        internal LogEventArgs()
        {
        }

        public LogLevel Level { get; internal set; }
        public string Message { get; internal set; }
    }
}
