/*
 * Sends System.Diagnostics trace output to a Logger under the source name "LogTraceListener",
 * always at one fixed level, which is Verbose by default.
 */
using System.Diagnostics;
using LogLevel = FENLEVIA.Common.Logs.LogLevel;

namespace FENLEVIA.Common.Logs
{
    public class LogTraceListener : TraceListener
    {
        #region Public
        public LogTraceListener(Logger logger)
            : this(logger, LogLevel.Verbose) { }

        public LogTraceListener(Logger logger, LogLevel level)
        {
            _logSource = logger.Source(nameof(LogTraceListener));
            _level = level;
        }

        public override void Write(string message)
        {
            _logSource.Log(_level, message);
        }
        /// <summary>
        /// Works the same as Write: each call becomes its own entry, so a Write followed by a
        /// WriteLine gives two entries.
        /// </summary>
        public override void WriteLine(string message)
        {
            _logSource.Log(_level, message);
        }
        #endregion

        #region Private
        private ILogSource _logSource;
        private LogLevel _level;
        #endregion
    }
}
