/*
 * Base of the log writers. The public level methods forward straight to protected abstract
 * Internal methods, which each writer implements. Dispose removes the writer from its Logger.
 * Subclasses may replace the LogInfo default and choose which flags they honour.
 */
using System;

namespace FENLEVIA.Common.Logs
{
    public abstract class LogWriter : ILogWriter, IDisposable
    {
        #region Public
        public LogWriter(Logger owner)
        {
            // A writer always needs an owner, because Dispose and the file writers read it.
            if (owner == null) throw new ArgumentNullException(nameof(owner));

            this.Owner = owner;
            // The default includes all five fields; BindingLogWriter replaces it.
            LogInfo = LogInfo.DateTime | LogInfo.Source | LogInfo.Level | LogInfo.Thread | LogInfo.Message;
        }

        public Logger Owner { get; private set; }
        public LogInfo LogInfo { get; set; }

        public void Error(LogData logData, string source, Exception exception) => InternalError(logData, source, exception);
        public void Error(LogData logData, string source, string message) => InternalError(logData, source, message);
        public void Warning(LogData logData, string source, string message) => InternalWarning(logData, source, message);
        public void Info(LogData logData, string source, string message) => InternalInfo(logData, source, message);
        public void Verbose(LogData logData, string source, string message) => InternalVerbose(logData, source, message);

        /// <summary>
        /// Overrides must call base, as BindingLogWriter does, so the writer is detached from its
        /// owner.
        /// </summary>
        public virtual void Dispose()
        {
            Owner.DetachWriter(this);
        }
        #endregion

        #region protected
        protected abstract void InternalError(LogData logData, string source, Exception exception);
        protected abstract void InternalError(LogData logData, string source, string message);
        protected abstract void InternalWarning(LogData logData, string source, string message);
        protected abstract void InternalInfo(LogData logData, string source, string message);
        protected abstract void InternalVerbose(LogData logData, string source, string message);
        #endregion
    }
}
