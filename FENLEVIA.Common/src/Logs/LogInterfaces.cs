/*
 * Declares the two sides of logging: ILogSource, which callers use to write messages at a level,
 * and ILogWriter, which receives a LogData plus a source name and writes it out. Both expose their
 * owning Logger.
 */
using System;

namespace FENLEVIA.Common.Logs
{
    /// <summary>
    /// Extends the Microsoft.Extensions.Logging ILogger, so a source also works where that
    /// abstraction is expected; each level has overloads with or without an explicit DateTime and
    /// with optional format args.
    /// </summary>
    public interface ILogSource : Microsoft.Extensions.Logging.ILogger
    {
        Logger Owner { get; }

        void Error(DateTime dateTime, Exception ex);
        void Error(Exception ex);
        void Error(DateTime dateTime, string message);
        void Error(string message);
        void Error(DateTime dateTime, string message, params object[] args);
        void Error(string message, params object[] args);

        void Warning(DateTime dateTime, string message);
        void Warning(string message);
        void Warning(DateTime dateTime, string message, params object[] args);
        void Warning(string message, params object[] args);

        void Info(DateTime dateTime, string message);
        void Info(string message);
        void Info(DateTime dateTime, string message, params object[] args);
        void Info(string message, params object[] args);

        void Verbose(DateTime dateTime, string message);
        void Verbose(string message);
        void Verbose(DateTime dateTime, string message, params object[] args);
        void Verbose(string message, params object[] args);

        /// <summary>
        /// These Log overloads take the level as a parameter in place of a per-level method name.
        /// </summary>
        void Log(LogLevel logLevel, DateTime dateTime, string message);
        void Log(LogLevel logLevel, string message);
        void Log(LogLevel logLevel, DateTime dateTime, string message, params object[] args);
        void Log(LogLevel logLevel, string message, params object[] args);
    }

    /// <summary>
    /// LogInfo is a settable flags value choosing which fields are written.
    /// </summary>
    public interface ILogWriter : IDisposable
    {
        Logger Owner { get; }
        LogInfo LogInfo { get; set; }

        void Error(LogData logData, string source, Exception exception);
        void Error(LogData logData, string source, string message);
        void Warning(LogData logData, string source, string message);
        void Info(LogData logData, string source, string message);
        void Verbose(LogData logData, string source, string message);
    }
}
