/*
 * Gives a Logger a named front end: each logging method passes its own Name as the source and
 * forwards to the owner. It also implements the Microsoft.Extensions.Logging ILogger interface.
 * That side converts the library's levels to the local ones, filters them through the owner's
 * level check, and joins the event ID, state and exception into one message.
 */
using System;
using System.Text;
using Microsoft.Extensions.Logging;
using FENLEVIA.Common.Utils;
using LogLevel = FENLEVIA.Common.Logs.LogLevel;
using MEL = Microsoft.Extensions.Logging;

namespace FENLEVIA.Common.Logs
{
    internal class LogSource : ILogSource, ILogger
    {
        #region ILogger
        /// <summary>
        /// Scopes are accepted but only hold their state; they never change any message.
        /// </summary>
        IDisposable ILogger.BeginScope<TState>(TState state)
            => new DummyScope<TState>(state);

        bool ILogger.IsEnabled(MEL.LogLevel logLevel)
        {
            return CheckLevel(logLevel);
        }

        void ILogger.Log<TState>(MEL.LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            // Convert throws for any value outside the library's named levels.
            var level = Convert(logLevel);
            if (CheckLevel(level))
            {
                var message = new StringBuilder();

                // The event name is used when it is set; otherwise the numeric ID is used.
                if (!eventId.Name.IsNullOrEmpty()) message.AppendFormat("[Evt: {0}] ", eventId.Name);
                else message.AppendFormat("[Evt: {0}] ", eventId.Id);

                // The state is written in its string form.
                if (state != null) message.AppendFormat("{0} ", state);
                // Example: a Warning with event ID 5, state "Disk low" and an exception gives
                // "[Evt: 5] Disk low [Err: ...]" once the trailing space is trimmed.
                if (level != LogLevel.Error && exception != null) message.AppendFormat("[Err: {0}] ", exception.ExtendedMessage());

                Log(level, message.ToString().Trim());

                // For errors the exception is not put inline; it is logged as a separate entry
                // after the message, through the owner's exception overload.
                if (level == LogLevel.Error && exception != null) Error(exception);
            }
        }
        #endregion

        #region Public
        public LogSource(Logger owner, string name)
        {
            Owner = owner;
            Name = name;
        }

        /// <summary>
        /// Set once at construction and passed as the source of every entry.
        /// </summary>
        public string Name { get; private set; }
        public Logger Owner { get; private set; }

        public void Error(string message)
            => Owner.Error(Name, message);
        public void Error(Exception exception)
            => Owner.Error(Name, exception);
        public void Error(DateTime dateTime, string message)
            => Owner.Error(dateTime, Name, message);
        public void Error(DateTime dateTime, Exception exception)
            => Owner.Error(dateTime, Name, exception);
        public void Error(DateTime dateTime, string message, params object[] args)
            => Owner.Error(dateTime, Name, message, args);
        public void Error(string message, params object[] args)
            => Owner.Error(Name, message, args);

        public void Warning(string message)
            => Owner.Warning(Name, message);
        public void Warning(DateTime dateTime, string message)
            => Owner.Warning(dateTime, Name, message);
        public void Warning(DateTime dateTime, string message, params object[] args)
            => Owner.Warning(dateTime, Name, message, args);
        public void Warning(string message, params object[] args)
            => Owner.Warning(Name, message, args);

        public void Info(string message)
            => Owner.Info(Name, message);
        public void Info(DateTime dateTime, string message)
            => Owner.Info(dateTime, Name, message);
        public void Info(DateTime dateTime, string message, params object[] args)
            => Owner.Info(dateTime, Name, message, args);
        public void Info(string message, params object[] args)
            => Owner.Info(Name, message, args);

        public void Verbose(string message)
            => Owner.Verbose(Name, message);
        public void Verbose(DateTime dateTime, string message)
            => Owner.Verbose(dateTime, Name, message);
        public void Verbose(DateTime dateTime, string message, params object[] args)
            => Owner.Verbose(dateTime, Name, message, args);
        public void Verbose(string message, params object[] args)
            => Owner.Verbose(Name, message, args);

        public void Log(LogLevel logLevel, DateTime dateTime, string message)
            => Owner.Log(logLevel, dateTime, Name, message);
        public void Log(LogLevel logLevel, string message)
            => Owner.Log(logLevel, Name, message);
        public void Log(LogLevel logLevel, DateTime dateTime, string message, params object[] args)
            => Owner.Log(logLevel, dateTime, Name, message, args);
        public void Log(LogLevel logLevel, string message, params object[] args)
            => Owner.Log(logLevel, Name, message, args);
        #endregion

        #region Private
        /// <summary>
        /// The ILogger level is converted first, so IsEnabled and Log use the same filter as the
        /// owner.
        /// </summary>
        private bool CheckLevel(MEL.LogLevel logLevel)
            => CheckLevel(Convert(logLevel));
        private bool CheckLevel(LogLevel logLevel)
            => Owner.CheckLevel(logLevel);

        /// <summary>
        /// Trace and Debug both become Verbose, and Critical becomes Error, so those pairs can't be
        /// told apart afterwards.
        /// </summary>
        private LogLevel Convert(MEL.LogLevel logLevel)
            => logLevel switch
                {
                    MEL.LogLevel.Trace => LogLevel.Verbose,
                    MEL.LogLevel.Debug => LogLevel.Verbose,
                    MEL.LogLevel.Information => LogLevel.Info,
                    MEL.LogLevel.Warning => LogLevel.Warning,
                    MEL.LogLevel.Error => LogLevel.Error,
                    MEL.LogLevel.Critical => LogLevel.Error,
                    MEL.LogLevel.None => LogLevel.None,
                    _ => throw new NotImplementedException(logLevel.ToString())
                };

        private class DummyScope<TState> : ComponentBase
        { 
            public DummyScope(TState state)
            {
                State = state;
            }

            public TState State { get; private set; }
        }
        #endregion
    }
}
