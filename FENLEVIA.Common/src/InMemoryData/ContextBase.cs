/*
 * Coordinates a unit of work across entity sets. Add wires each set into the context's phase
 * events and forwards the set's debug, error and change notices. Commit runs the phases in a fixed
 * order (before-commit, optional check-changes, committing, the callback, commit, committed, then
 * rollback) and records each phase's end time and handler count in one CommitEventArgs. Rollback
 * runs only the rollback phase. When TrackStatistics is on, either call reports a summary through
 * TrackingStatistics. HasChanges is raised by any set's changes and lowered again by rollback or
 * dispose.
 */
using System;
using System.Diagnostics;
using System.Text;
using FENLEVIA.Common.Utils;

namespace FENLEVIA.Common.InMemoryData
{
    public class EntityKeyAttribute : Attribute { }

    public abstract class ContextBase : ComponentBase
    {
        private ThreadStatic<bool> _hasChanges = new ThreadStatic<bool>();

        public ContextBase()
        {
            this.TrackStatistics = true;
            this.TrackChanges = true;
            this.ConcurrencyCheckEnabled = true;
            // These handlers are subscribed before any Add, so on rollback the flag is cleared
            // before any set's own Rollback handler runs.
            this.OnRollback += (sender, args) => _hasChanges.Value = false;
            this.OnDispose += (sender, args) => _hasChanges.Value = false;
        }

        /// <summary>
        /// Commit always ends with a rollback phase, which clears this flag, so it reads false
        /// right after a commit.
        /// </summary>
        public bool HasChanges { get { return _hasChanges.Value; } }
        public bool TrackStatistics { get; set; }
        public bool TrackChanges { get; set; }
        public bool ConcurrencyCheckEnabled { get; set; }

        public void Add<TEntity>(EntitySet<TEntity> set)
        {
            set.Main = true;
            set.Debug += new DebugEventHandler(this.RaiseDebug);
            set.OnError += new ErrorEventHandler(this.RaiseError);
            set.OnChanges += (sender, args) => _hasChanges.Value = true;
            // TrackChanges is checked when each event fires, not when the set is added, so turning
            // it off later still stops forwarding.
            set.TrackingChanges += (sender, args) => { if (this.TrackChanges) this.TrackingChanges.SafeInvoke(sender, args); };

            // Each call adds new subscriptions, so a set added twice gets CheckChanges,
            // BeforeCommit, Commit, Rollback and Dispose called twice.
            this.OnCheckChanges += (sender, args) => set.CheckChanges();
            this.OnBeforeCommit += (sender, args) => set.BeforeCommit();
            this.OnCommit += (sender, args) => set.Commit();
            this.OnRollback += (sender, args) => set.Rollback();
            this.OnDispose += (sender, args) => set.Dispose();
        }

        protected event EventHandler<CommitEventArgs> OnCheckChanges;
        protected event EventHandler<CommitEventArgs> OnCommit;
        protected event EventHandler<CommitEventArgs> OnRollback;
        public event EventHandler<CommitEventArgs> OnBeforeCommit;
        public event DebugEventHandler TrackingChanges;
        public event DebugEventHandler TrackingStatistics;
        public event EventHandler<CommitEventArgs> OnCommitting;
        public event EventHandler<CommitEventArgs> OnCommitted;

        public void Commit() { this.Commit(null); }
        public void Commit(Action callback)
        {
            CommitEventArgs eventArgs = null;
            // With the check enabled, the whole commit, including its closing rollback phase, runs
            // inside LockedInvoke, and eventArgs is assigned from within the lambda.
            if (this.ConcurrencyCheckEnabled) this.LockedInvoke(() => eventArgs = this.CommitExecution(callback));
            else eventArgs = this.CommitExecution(callback);

            if (this.TrackStatistics) this.TrackingStatistics.SafeInvoke(this, new DebugEventArgs(eventArgs.ToString()));
        }
        public void Rollback()
        {
            var eventArgs = new CommitEventArgs("Rollback");
            this.RollbackExecution(eventArgs);
            eventArgs.Stop();

            if (this.TrackStatistics) this.TrackingStatistics.SafeInvoke(this, new DebugEventArgs(eventArgs.ToString()));
        }
        private CommitEventArgs CommitExecution(Action callback)
        {
            var eventArgs = new CommitEventArgs("Commit");

            // The handler count is the invocation list length, and it stays 0 when nothing is
            // subscribed.
            if (this.OnBeforeCommit != null) eventArgs.BeforeCommitHandlers += OnBeforeCommit.GetInvocationList().Length;
            this.OnBeforeCommit.SafeInvoke(this, eventArgs);
            // Each phase time is TotalTime read when that phase ends, so the times add up over the
            // run. For example, 2 ms here and 5 ms at CommitTime means the phases in between took
            // 3 ms.
            eventArgs.BeforeCommitTime = eventArgs.TotalTime;

            // When the check is disabled, CheckChangesTime and CheckChangesHandlers stay zero.
            if (this.ConcurrencyCheckEnabled)
            {
                if (this.OnCheckChanges != null) eventArgs.CheckChangesHandlers += OnCheckChanges.GetInvocationList().Length;
                this.OnCheckChanges.SafeInvoke(this, eventArgs);
                eventArgs.CheckChangesTime = eventArgs.TotalTime;
            }

            if (this.OnCommitting != null) eventArgs.CommittingHandlers += OnCommitting.GetInvocationList().Length;
            this.OnCommitting.SafeInvoke(this, eventArgs);
            eventArgs.CommittingTime = eventArgs.TotalTime;
            callback.SafeInvoke();
            eventArgs.CallbackTime = eventArgs.TotalTime;

            if (this.OnCommit != null) eventArgs.CommitHandlers += OnCommit.GetInvocationList().Length;
            this.OnCommit.SafeInvoke(this, eventArgs);
            eventArgs.CommitTime = eventArgs.TotalTime;

            if (this.OnCommitted != null) eventArgs.CommittedHandlers += OnCommitted.GetInvocationList().Length;
            this.OnCommitted.SafeInvoke(this, eventArgs);
            eventArgs.CommittedTime = eventArgs.TotalTime;

            // A commit finishes by raising OnRollback with the same args. This resets HasChanges
            // and calls every added set's Rollback after OnCommitted.
            this.RollbackExecution(eventArgs);
            eventArgs.Stop();
            return eventArgs;
        }
        private CommitEventArgs RollbackExecution(CommitEventArgs eventArgs)
        {
            if (this.ConcurrencyCheckEnabled) this.LockedInvoke(() => this.OnRollback.SafeInvoke(this, eventArgs));
            else this.OnRollback.SafeInvoke(this, eventArgs);

            eventArgs.RollbackTime = eventArgs.TotalTime;
            return eventArgs;
        }
    }

    public class CommitEventArgs : EventArgs
    {
        public CommitEventArgs(string action)
        {
            this.Action = action;
        }

        /// <summary>
        /// The stopwatch starts when the args object is constructed, so TotalTime counts from the
        /// start of the Commit or Rollback call that created it.
        /// </summary>
        private Stopwatch _commitWatch = Stopwatch.StartNew();

        public string Action { get; private set; }
        public int BeforeCommitHandlers { get; internal set; }
        public int CheckChangesHandlers { get; internal set; }
        public int CommittingHandlers { get; internal set; }
        public int CommitHandlers { get; internal set; }
        public int CommittedHandlers { get; internal set; }
        public int RollbackHandlers { get; internal set; }

        public TimeSpan BeforeCommitTime { get; internal set; }
        public TimeSpan CheckChangesTime { get; internal set; }
        public TimeSpan CommittingTime { get; internal set; }
        public TimeSpan CallbackTime { get; internal set; }
        public TimeSpan CommitTime { get; internal set; }
        public TimeSpan CommittedTime { get; internal set; }
        public TimeSpan RollbackTime { get; internal set; }
        public TimeSpan TotalTime { get { return _commitWatch.Elapsed; } }

        /// <summary>
        /// Stopping the watch freezes TotalTime, so a later ToString reports the final total and
        /// not a value that keeps growing.
        /// </summary>
        internal void Stop()
        {
            _commitWatch.Stop();
        }
        /// <summary>
        /// Builds one line such as "Commit statistics - BeforeCommit=… // 1, …, Total=…", giving
        /// each phase's time and, where counted, its handler count.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder(StringUtils.FormatArgs("{0} statistics - ", this.Action));
            sb.AppendFormat("BeforeCommit={0} // {1}", this.BeforeCommitTime, this.BeforeCommitHandlers);
            sb.AppendFormat(", CheckChanges={0} // {1}", this.CheckChangesTime, this.CheckChangesHandlers);
            sb.AppendFormat(", Committing={0} // {1}", this.CommittingTime, this.CommittingHandlers);
            sb.AppendFormat(", Callback={0}", this.CallbackTime);
            sb.AppendFormat(", Commit={0} // {1}", this.CommitTime, this.CommitHandlers);
            sb.AppendFormat(", Committed={0} // {1}", this.CommittedTime, this.CommittedHandlers);
            sb.AppendFormat(", Rollback={0} // {1}", this.RollbackTime, this.RollbackHandlers);
            sb.AppendFormat(", Total={0}", this.TotalTime);
            return sb.ToString();
        }
    }
}
