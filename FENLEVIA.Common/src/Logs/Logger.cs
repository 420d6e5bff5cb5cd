/*
 * Provides named, level-filtered logging that fans each message out through private per-level
 * events. Writers subscribe to those events, and public OnLogEvent subscribers receive the same
 * messages. Names are kept unique in a static registry while a logger is alive, and
 * DisposeComponent frees the name again. Message logging is serialized on _lockObject and then
 * handed to LogJobs, which runs it either on the calling thread or through a per-thread context
 * when OverrideThreadInfo is set. The level check happens inside the action LogJobs runs. The
 * class also acts as an ILoggerProvider by handing out a LogSource for each category.
 */
using Microsoft.Extensions.Logging;
using FENLEVIA.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Logs
{
    public partial class Logger : ComponentBase, ILoggerProvider
    {
        /// <summary>
        /// Built during type initialization, so the name "EmptyLogger" is registered before any
        /// other logger exists, and no other logger can take it.
        /// </summary>
        public static readonly Logger EmptyLogger = new Logger(LogLevel.None, "EmptyLogger");
        /// <summary>
        /// Mutable and shared; it stays EmptyLogger until some caller assigns another instance.
        /// </summary>
        public static Logger DefaultInstance = EmptyLogger;

        /// <summary>
        /// Every public log entry point takes this lock, so messages from one logger are dispatched
        /// one at a time.
        /// </summary>
        private object _lockObject = new object();
        private LogJobs _logJobs;
        private static Dictionary<string, Logger> _loggers;
        private List<ILogWriter> _logWriters = new List<ILogWriter>();

        public delegate void ExceptionEventHandler(LogData logData, string source, Exception ex);
        public delegate void LogEventHandler(LogData logData, string source, string message);
        public delegate void LogEnvironmentInfoEventHandler(LogLevel logLevel, string source);

        #region Events
        /// <summary>
        /// These events are private: writers join them through AttachWriter, and every one of them
        /// also forwards to OnLogEvent.
        /// </summary>
        private event ExceptionEventHandler ExceptionEvent;
        private event LogEventHandler ErrorEvent;
        private event LogEventHandler WarningEvent;
        private event LogEventHandler InfoEvent;
        private event LogEventHandler VerboseEvent;

        public event DebugEventHandler OnLogEvent;
        private void RaiseLogEvent(string source, string message, LogLevel level) =>
            OnLogEvent.SafeInvoke(source, new DebugEventArgs(message, level));

        public event LogEnvironmentInfoEventHandler OnLogEnvironmentInfoEvent;

        /// <summary>
        /// Called once from the constructor, so OnLogEvent gets every message that passes this
        /// logger's Level, whatever thresholds the writers use. An exception is forwarded as its
        /// ToString() text at Error level.
        /// </summary>
        private void AttachLogEventHandlers()
        {
            ExceptionEvent += (logData, source, ex) => RaiseLogEvent(source, ex.ToString(), LogLevel.Error);
            ErrorEvent += (logData, source, message) => RaiseLogEvent(source, message, LogLevel.Error);
            WarningEvent += (logData, source, message) => RaiseLogEvent(source, message, LogLevel.Warning);
            InfoEvent += (logData, source, message) => RaiseLogEvent(source, message, LogLevel.Info);
            VerboseEvent += (logData, source, message) => RaiseLogEvent(source, message, LogLevel.Verbose);
        }
        #endregion

        #region Properties
        public LogLevel Level { get; private set; }
        public string Name { get; private set; }
        public bool OverrideThreadInfo { get; private set; }
        /// <summary>
        /// Lists the thread ids that currently have a context in LogJobs; it stays empty while
        /// OverrideThreadInfo is false.
        /// </summary>
        public int[] OverriddenThreads => _logJobs.Threads;
        #endregion

        public Logger(LogLevel level, string name) : this(level, name, false)
        {
        }

        public Logger(LogLevel level, string name, bool overrideThreadInfo)
        {
            // Registers the name before any other state is set. A null, empty or duplicate name
            // throws here and leaves nothing registered.
            CheckName(name, this);
            // The logger passes itself to LogJobs before OverrideThreadInfo is assigned. This
            // works because LogJobs reads that property only when it logs.
            _logJobs = new LogJobs(this);

            Level = level;
            Name = name;
            OverrideThreadInfo = overrideThreadInfo;

            AttachLogEventHandlers();
        }

        #region LogWriter
        public void AttachWriter(ILogWriter logWriter) => AttachWriter(logWriter, LogLevel.Verbose);
        /// <summary>
        /// A writer attached with level L subscribes to each event whose level passes CheckLevel
        /// against L. Exceptions and error messages share the writer's Error handlers.
        /// </summary>
        public void AttachWriter(ILogWriter logWriter, LogLevel level)
        {
            // Only writers created for this logger instance are accepted; any other owner throws.
            if (logWriter.Owner != this) throw new Exception("Writer owner not valid");
            // The writer is kept in the list whatever its threshold, so DisposeComponent disposes
            // it too.
            _logWriters.Add(logWriter);

            if (CheckLevel(LogLevel.Error, level))
            {
                ExceptionEvent += logWriter.Error;
                ErrorEvent += logWriter.Error;
            }
            if (CheckLevel(LogLevel.Warning, level)) WarningEvent += logWriter.Warning;
            if (CheckLevel(LogLevel.Info, level)) InfoEvent += logWriter.Info;
            if (CheckLevel(LogLevel.Verbose, level)) VerboseEvent += logWriter.Verbose;
        }

        /// <summary>
        /// Removes the writer from every event. Removing a handler that was never added leaves a C#
        /// event unchanged, so no threshold check is needed here.
        /// </summary>
        public void DetachWriter(ILogWriter logWriter)
        {
            _logWriters.Remove(logWriter);

            ExceptionEvent -= logWriter.Error;
            ErrorEvent -= logWriter.Error;
            WarningEvent -= logWriter.Warning;
            InfoEvent -= logWriter.Info;
            VerboseEvent -= logWriter.Verbose;
        }
        #endregion

        public ILogSource Source(object source) => Source(source.ToString());

        /// <summary>
        /// Returns a new LogSource on each call, with no caching, so two calls with the same name
        /// give distinct objects.
        /// </summary>
        public ILogSource Source(string name) => new LogSource(this, name);

        #region Log Environment Info
        public void VerboseEnvironmentInfo() => LogEnvironmentInfo(LogLevel.Verbose);
        public void InfoEnvironmentInfo() => LogEnvironmentInfo(LogLevel.Info);

        /// <summary>
        /// Writes one line per item, each with source "Environment" and the given level, so each
        /// line passes or fails the level filter on its own.
        /// </summary>
        public void LogEnvironmentInfo(LogLevel logLevel)
        {
            Log(logLevel, "Environment", "Host name: {0}".FormatArgs(EnvironmentUtils.MachineName));
            Log(logLevel, "Environment", "Computer name: {0}".FormatArgs(EnvironmentUtils.GetEnvironmentVariable("computername")));
            Log(logLevel, "Environment", "Client name: {0}".FormatArgs(EnvironmentUtils.GetEnvironmentVariable("clientname")));
            Log(logLevel, "Environment", "Username: {0}".FormatArgs(EnvironmentUtils.GetEnvironmentVariable("username")));
            Log(logLevel, "Environment", "OS version: {0}".FormatArgs(Environment.OSVersion));
            Log(logLevel, "Environment", "Disk serial: {0}".FormatArgs(SystemUtils.DiskSerial));
            // Divides by 1024 twice to turn kilobytes into gigabytes; for example, 16,777,216 KB
            // is shown as 16GB.
            Log(logLevel, "Environment", "Memory installed: {0}GB".FormatArgs(SystemUtils.MemoryInstalledKB / 1024 / 1024));

            // Raised after the built-in lines, so subscribers can add their own environment
            // details under the same level and source.
            OnLogEnvironmentInfoEvent.SafeInvoke(logLevel, "Environment");
        }
        #endregion

        public int[] DisposeThreads(int[] threadsID)
        {
            // Throws InvalidOperationException unless OverrideThreadInfo is set. It returns only
            // the ids that actually had a context.
            threadsID = _logJobs.DisposeThreads(threadsID);

            return threadsID;
        }

        #region Log methods
        public void Error(DateTime dateTime, string source, Exception ex)
        {
            if (ex == null) throw new ArgumentNullException(nameof(ex));

            Error(new LogData(dateTime), source, ex);
        }
        public void Error(LogData logData, string source, Exception ex)
        {
            if (ex == null) throw new ArgumentNullException(nameof(ex));

            // Unlike message logging, exceptions are raised here directly and do not go through
            // _logJobs. They run on the calling thread even when OverrideThreadInfo is set.
            _lockObject.LockedInvoke(() =>
            {
                if (CheckLevel(LogLevel.Error))
                    ExceptionEvent.SafeInvoke(logData, source, ex);
            });
        }
        public void Error(string source, Exception ex) => Error(DateTime.Now, source, ex);

        /// <summary>
        /// Passing null as args means Log skips formatting, so any braces in message are written
        /// literally.
        /// </summary>
        public void Error(DateTime dateTime, string source, string message) => Error(dateTime, source, message, null);
        public void Error(LogData logData, string source, string message) => Error(logData, source, message, null);
        public void Error(string source, string message) => Error(DateTime.Now, source, message);

        /// <summary>
        /// The params overloads format message with args. Overloads without a timestamp use
        /// DateTime.Now.
        /// </summary>
        public void Error(DateTime dateTime, string source, string message, params object[] args) => _lockObject.LockedInvoke(() => Log(LogLevel.Error, dateTime, source, message, args));
        public void Error(LogData logData, string source, string message, params object[] args) => _lockObject.LockedInvoke(() => Log(LogLevel.Error, logData, source, message, args));
        public void Error(string source, string message, params object[] args) => Error(DateTime.Now, source, message, args);

        public void Warning(DateTime dateTime, string source, string message) => Warning(dateTime, source, message, null);
        public void Warning(LogData logData, string source, string message) => Warning(logData, source, message, null);
        public void Warning(string source, string message) => Warning(DateTime.Now, source, message);

        public void Warning(DateTime dateTime, string source, string message, params object[] args) => _lockObject.LockedInvoke(() => Log(LogLevel.Warning, dateTime, source, message, args));
        public void Warning(LogData logData, string source, string message, params object[] args) => _lockObject.LockedInvoke(() => Log(LogLevel.Warning, logData, source, message, args));
        public void Warning(string source, string message, params object[] args) => Warning(DateTime.Now, source, message, args);

        public void Info(DateTime dateTime, string source, string message) => Info(dateTime, source, message, null);
        public void Info(LogData logData, string source, string message) => Info(logData, source, message, null);
        public void Info(string source, string message) => Info(DateTime.Now, source, message);

        public void Info(DateTime dateTime, string source, string message, params object[] args) => _lockObject.LockedInvoke(() => Log(LogLevel.Info, dateTime, source, message, args));
        public void Info(LogData logData, string source, string message, params object[] args) => _lockObject.LockedInvoke(() => Log(LogLevel.Info, logData, source, message, args));
        public void Info(string source, string message, params object[] args) => Info(DateTime.Now, source, message, args);

        public void Verbose(DateTime dateTime, string source, string message) => Verbose(dateTime, source, message, null);
        public void Verbose(LogData logData, string source, string message) => Verbose(logData, source, message, null);
        public void Verbose(string source, string message) => Verbose(DateTime.Now, source, message);

        public void Verbose(DateTime dateTime, string source, string message, params object[] args) => _lockObject.LockedInvoke(() => Log(LogLevel.Verbose, dateTime, source, message, args));
        public void Verbose(LogData logData, string source, string message, params object[] args) => _lockObject.LockedInvoke(() => Log(LogLevel.Verbose, logData, source, message, args));
        public void Verbose(string source, string message, params object[] args) => Verbose(DateTime.Now, source, message, args);

        public void Log(LogLevel logLevel, DateTime dateTime, string source, string message) => Log(logLevel, dateTime, source, message, null);
        public void Log(LogLevel logLevel, LogData logData, string source, string message) => Log(logLevel, logData, source, message, null);
        public void Log(LogLevel logLevel, string source, string message) => Log(logLevel, source, message, null);

        public void Log(LogLevel logLevel, DateTime dateTime, string source, string message, params object[] args) => Log(logLevel, new LogData(dateTime), source, message, args);

        /// <summary>
        /// Core path: take _lockObject, then hand the action to LogJobs, which runs it directly or
        /// through the thread's context. The level check is made inside that action.
        /// </summary>
        public void Log(LogLevel logLevel, LogData logData, string source, string message, params object[] args) => _lockObject.LockedInvoke(() => _logJobs.Log(logData, () =>
        {
            if (CheckLevel(logLevel))
            {
                try
                {
                    // A null message is logged as an empty string instead of failing in
                    // formatting.
                    if (message == null) message = string.Empty;

                    // Formats only when at least one argument is given. An empty args array leaves
                    // placeholders such as "{0}" untouched.
                    if (args != null && args.Any())
                        message = message.FormatArgs(args);

                    // A level other than these four passes CheckLevel but raises no event, so
                    // nothing is written.
                    switch (logLevel)
                    {
                        case LogLevel.Verbose:
                            VerboseEvent.SafeInvoke(logData, source, message);
                            break;
                        case LogLevel.Info:
                            InfoEvent.SafeInvoke(logData, source, message);
                            break;
                        case LogLevel.Warning:
                            WarningEvent.SafeInvoke(logData, source, message);
                            break;
                        case LogLevel.Error:
                            ErrorEvent.SafeInvoke(logData, source, message);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception that reaches here is wrapped with the source, the message, the
                    // argument count and the arguments joined by ", ". For example, args [1, "a"]
                    // appear as "1, a".
                    throw new LoggerException("Log exception (source: {0}, message: {1}, args count: {2}, args: {3})".FormatArgs(source, message, args?.Length, args?.AggregateOrDefault((x, y) => "{0}, {1}".FormatArgs(x, y))), ex);
                }
            }
        }));

        public void Log(LogLevel logLevel, string source, string message, params object[] args) => Log(logLevel, DateTime.Now, source, message, args);
        #endregion

        #region CheckLevel
        public bool CheckLevel(LogLevel level)
        {
            var result = CheckLevel(level, Level);

            return result;
        }
        /// <summary>
        /// None never passes. Any other level passes when its enum value is less than or equal to
        /// requiredLevel.
        /// </summary>
        public bool CheckLevel(LogLevel level, LogLevel requiredLevel)
        {
            var result = level != LogLevel.None && level <= requiredLevel;

            return result;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Uses a registry shared by all Logger instances, so a name can belong to only one live
        /// logger at a time.
        /// </summary>
        private static void CheckName(string name, Logger logger)
        {
            if (name.IsNullOrEmpty()) throw new ArgumentNullException(nameof(name));

            // The registry has no initializer and is first needed while EmptyLogger is being built
            // during type initialization, so it is created on first use here.
            if (_loggers == null) _loggers = new Dictionary<string, Logger>();
            _loggers.LockedInvoke(() =>
            {
                if (_loggers.ContainsKey(name)) throw new Exception("A logger with the same name already exists in the application");

                _loggers.Add(name, logger);
            });
        }
        #endregion

        #region Dispose implementation
        /// <summary>
        /// Order matters: the per-thread contexts are shut down first, then the writers are
        /// disposed, and finally the name is released for reuse.
        /// </summary>
        protected override void DisposeComponent()
        {
            _logJobs.Dispose();
            // Loops over a copy, so a writer whose Dispose changes _logWriters cannot break the
            // loop.
            _logWriters.ToList().ForEach(writer => writer.Dispose());
            _logWriters.Clear();

            _loggers.LockedInvoke(() => _loggers.Remove(Name));
        }
        #endregion

        #region ILoggerProvider implementation
        /// <summary>
        /// Each category name becomes the source name of a new LogSource bound to this logger.
        /// </summary>
        ILogger ILoggerProvider.CreateLogger(string categoryName)
        {
            return Source(categoryName);
        }
        #endregion
    }
}
