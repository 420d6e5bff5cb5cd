/*
 * Event argument types for debug messages, errors and cancellable events; the debug and error
 * arguments are fixed at construction, while handlers may set Cancel.
 */
using System;
using FENLEVIA.Common.Logs;

namespace FENLEVIA.Common
{
    /// <summary>
    /// A debug message with its log level; messages without a level are Verbose.
    /// </summary>
    public class DebugEventArgs : EventArgs
    {
        public DebugEventArgs(string message)
            : this(message, LogLevel.Verbose)
        { }

        public DebugEventArgs(string message, LogLevel logLevel)
        {
            this.Message = message;
            this.LogLevel = logLevel;
        }

        public string Message { get; private set; }
        public LogLevel LogLevel { get; private set; }
    }

    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(Exception exception)
        {
            this.Exception = exception;
        }

        public Exception Exception { get; private set; }
    }

    /// <summary>
    /// Cancel starts as false and only has an effect where the code that raised the event reads it
    /// after the handlers have run.
    /// </summary>
    public class CancellableEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }
}
