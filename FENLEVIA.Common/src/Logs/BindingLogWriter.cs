/*
 * Keeps the most recent log entries in a BindingList that a user interface can bind to. Entries
 * come in through the LogWriter overrides. Each is either added at once on the calling thread, or
 * queued and then added through the ISynchronizeInvoke by a background loop that an AutoResetEvent
 * wakes after each entry. Subclasses say whether the binding is valid, and they get RefreshBegin
 * and RefreshEnd calls around each wake-up.
 */
using System;
using System.Threading;
using System.Collections.Concurrent;
using System.ComponentModel;
using FENLEVIA.Common.Utils;

namespace FENLEVIA.Common.Logs
{
    public abstract class BindingLogWriter : LogWriter
    {
        #region Public
        public BindingLogWriter(Logger owner, ISynchronizeInvoke synchronizeInvoke) : base(owner)
        {
            MaxLines = 1000;
            // Replaces the base default, so the thread ID is left out of entries shown here.
            LogInfo = LogInfo.DateTime | LogInfo.Source | LogInfo.Level | LogInfo.Message;

            DataSource = new BindingList<LogEntry>();

            _synchronizeInvoke = synchronizeInvoke;
            // The refresh loop starts here and runs until Dispose sets the flag.
            ThreadingUtils.InvokeAsync(RefreshTask);
        }

        public int MaxLines { get; set; }
        public bool Disposed { get; private set; }

        protected BindingList<LogEntry> DataSource { get; private set; }
        protected abstract bool IsBindingValid { get; }

        protected virtual bool CrossThreadDataSource { get { return true; } }
        #endregion

        #region Protected
        protected override void InternalError(LogData logData, string source, Exception exception) { Log(logData, LogLevel.Error, source, exception.ToString()); }
        protected override void InternalError(LogData logData, string source, string message) { Log(logData, LogLevel.Error, source, message); }
        protected override void InternalWarning(LogData logData, string source, string message) { Log(logData, LogLevel.Warning, source, message); }
        protected override void InternalInfo(LogData logData, string source, string message) { Log(logData, LogLevel.Info, source, message); }
        protected override void InternalVerbose(LogData logData, string source, string message) { Log(logData, LogLevel.Verbose, source, message); }

        public override void Dispose()
        {
            base.Dispose();
            Disposed = true;
            // Signalling after setting Disposed lets the loop leave WaitOne and see the flag,
            // instead of waiting forever.
            _logEvent.Set();
        }
        #endregion

        #region Private
        private AutoResetEvent _logEvent = new AutoResetEvent(false);
        private ISynchronizeInvoke _synchronizeInvoke = null;
        private ConcurrentQueue<LogEntry> _addedLines = new ConcurrentQueue<LogEntry>();

        private void Log(LogData logData, LogLevel level, string source, string message)
            => Log(new LogEntry()
            {
                DateTime = logData.DateTime,
                Level = level,
                Source = source,
                Message = message,
                LogInfo = LogInfo
            });

        /// <summary>
        /// Entries are dropped when the writer is disposed or the subclass reports an invalid
        /// binding; the current LogInfo is copied into each entry.
        /// </summary>
        private void Log(LogEntry line)
        {
            if (!Disposed && IsBindingValid)
            {
                if (CrossThreadDataSource)
                    AddLine(line);
                else
                    _addedLines.Enqueue(line);

                // One wake-up can cover several entries, since the event does not count signals
                // and the loop empties the whole queue.
                _logEvent.Set();
            }
        }

        private void AddLine(LogEntry line)
        {
            DataSource.Add(line);
            RemoveExcessItems();
        }

        private void RemoveExcessItems()
        {
            // With MaxLines at 1000, adding the 1000th entry removes the oldest, which leaves 999.
            while (DataSource.Count >= MaxLines)
                DataSource.RemoveAt(0);
        }

        void RefreshTask()
        {
            while (!Disposed)
            {
                // An exception in one pass is swallowed, and the loop goes back to waiting.
                try
                {
                    _logEvent.WaitOne();
                    if (Disposed) return;

                    RefreshBegin();

                    if (!CrossThreadDataSource)
                    {
                        // Each dequeued entry gets its own closure variable, so each marshalled
                        // AddLine adds the entry it was dequeued with.
                        while (!Disposed && _addedLines.TryDequeue(out var line))
                            _synchronizeInvoke.SafeInvoke(() => AddLine(line));
                    }

                    if (Disposed) return;

                    RefreshEnd();
                }
                catch { }
            }
        }

        protected abstract void RefreshBegin();
        protected abstract void RefreshEnd();
        #endregion
    }
}
