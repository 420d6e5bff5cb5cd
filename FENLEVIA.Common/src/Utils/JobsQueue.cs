using System;
using System.ComponentModel;
using System.Linq;
using FENLEVIA.Common.Collections;
using FENLEVIA.Common.Logs;

namespace FENLEVIA.Common.Utils
{
    /// <summary>
    /// Defines a queue of <see cref="Job"/>s executed one at a time through an <see cref="ISynchronizeInvoke"/>.
    /// </summary>
    public class JobsQueue : ComponentBase
    {
        #region Fields
        private ActiveSynchronizationContext _synchronizeContext;
        private string _name;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="JobsQueue"/> class
        /// that uses an internal <see cref="ActiveSynchronizationContext"/>
        /// as <see cref="ISynchronizeInvoke">SynchronizeInvoke</see> parameter.
        /// </summary>
        public JobsQueue() : this((string)null) { }

        /// <summary>
        /// Creates a new ActiveSynchonizationContext with the given name
        /// and uses it for the JobsQueue executions.
        /// </summary>
        /// <param name="name">The queue name.</param>
        public JobsQueue(string name) : this(name, null) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobsQueue"/> 
        /// class with specified <see cref="ISynchronizeInvoke">SynchronizeInvoke</see> parameter
        /// for synchronized invocations.
        /// </summary>
        /// <param name="synchronizeInvoke"><see cref="ISynchronizeInvoke">SynchronizeInvoke</see> to be used.</param>
        public JobsQueue(ISynchronizeInvoke synchronizeInvoke) : this(null, synchronizeInvoke) { }

        bool _internalContext = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="JobsQueue"/> 
        /// class with specified <see cref="ISynchronizeInvoke">SynchronizeInvoke</see> parameter
        /// for synchronized invocations.
        /// </summary>
        /// <param name="synchronizeInvoke"><see cref="ISynchronizeInvoke">SynchronizeInvoke</see> to be used.</param>
        public JobsQueue(string name, ISynchronizeInvoke synchronizeInvoke)
        {
            _name = name;
            // A null or blank name becomes empty, so the default queue is named "JobsQueue"; a
            // name that already ends with the suffix is kept as given, other names are trimmed and
            // suffixed, e.g. " Print " becomes "PrintJobsQueue".
            if (_name.IsNullOrWhiteSpace())
                _name = string.Empty;
            if (!_name.EndsWith("JobsQueue"))
                _name = "{0}JobsQueue".FormatArgs(_name.Trim());

            // Without a caller-supplied invoker the queue owns its own context, and only that
            // owned context is disposed with the queue.
            if (synchronizeInvoke == null)
            {
                _synchronizeContext = new ActiveSynchronizationContext(_name);
                synchronizeInvoke = new SynchronizeInvoke(_synchronizeContext);
                _internalContext = true;
            }
            SynchronizeInvoke = synchronizeInvoke;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether the queue has been started.
        /// </summary>
        public bool Started { get; private set; }

        /// <summary>
        /// Gets or sets the value indicating the maximum number of error raising before exit.
        /// </summary>
        public int MaxRaisedErrors { get; set; }

        /// <summary>
        /// Takes in input a <see cref="Func{TResult}">Func(bool)</see> 
        /// to determine if the requested job must be executed.
        /// </summary>
        public Func<bool> CancellationHandler { get; set; }

        /// <summary>
        /// Gets or sets the action defining the wait handler after failure execution.
        /// </summary>
        public Action ErrorWaitHandler { get; set; }

        /// <summary>
        /// Gets the <see cref="ISynchronizeInvoke">SynchronizeInvoke</see> to be used.
        /// </summary>
        public ISynchronizeInvoke SynchronizeInvoke { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Starts job executions.
        /// </summary>
        public void Start()
        {
            Started = true;
        }

        private string _lastJob = null;
        private int _jobErrors = 0;
        private readonly KeyedList<string, Job> _jobs = [];

        /// <summary>
        /// Adds a <see cref="Job"/> into queue. 
        /// If a job with the same key already exists it will be replaced. 
        /// If <see cref="Job.ExpirationRetry"/> or <see cref="Job.ExpirationTimeout"/> is specified
        /// and the number of retry or the elapsed time is exceeded than on first execution the <see cref="Job.FailureAction"/>'s
        /// value is invoked and the job is removed.
        /// </summary>
        /// <param name="job">The job to add.</param>
        public void Add(Job job)
        {
            RaiseDebug("Job adding: {0}".FormatArgs(job.Key));

            // A cancelled queue drops the new job before it is wrapped or stored.
            if (CancellationHandler.SafeInvoke(false))
            {
                RaiseDebug("Job canceled: {0}".FormatArgs(job.Key));
                return;
            }

            Action action = job.Action;

            // The job's action is wrapped so each run is marshalled through the invoker, skipped
            // if the job has expired or the queue is stopped, and always followed by a sweep that
            // starts the next job; the original action is captured first so the wrapper does not
            // call itself.
            job.Action = () =>
            {
                job.Executing = true;

                SynchronizeInvoke.SafeInvokeAsync(() =>
                {
                    if (!CheckExpiration(job))
                        JobExecution(job, action);

                    CheckExpirations();
                });
            };

            bool replaced = false;

            _jobs.LockedInvoke(() =>
            {
                if (_jobs.Contains(job.Key))
                {
                    // A replacement inherits the executing flag of the job it replaces, so a job
                    // already in flight is not started a second time.
                    job.Executing = _jobs[job.Key].Executing;
                    replaced = _jobs.Remove(job.Key);
                }

                _jobs.Add(job);

                // A job is started here only when it is alone in the queue; otherwise the sweep
                // after the running job picks the next one.
                if (_jobs.Count == 1 && !job.Executing)
                    job.Action.SafeInvoke();

            });

            if (replaced)
                RaiseDebug("Job replaced: {0}".FormatArgs(job.Key));
            else
                RaiseDebug("Job added: {0}".FormatArgs(job.Key));
        }

        /// <summary>
        /// Stops job executions.
        /// </summary>
        public void Stop()
        {
            Started = false;
        }

        protected override void DisposeComponent()
        {
            base.DisposeComponent();
            Stop();
            if (_internalContext)
                _synchronizeContext.Dispose();
        }

        private void JobExecution(Job job, Action action)
        {
            try
            {
                RaiseDebug("Job execution: {0}".FormatArgs(job.Key));

                job.IncreaseRetry();

                // The error counter is per job key: it resets whenever a different job runs, so
                // MaxRaisedErrors limits repeated reports for one failing job only.
                if (_lastJob != job.Key)
                    _jobErrors = 0;
                _lastJob = job.Key;

                action.SafeInvoke();

                RaiseDebug("Job succeeded: {0}".FormatArgs(job.Key));
                if (_jobErrors > 0)
                    RaiseDebug(LogLevel.Warning, "Job succeeded: {0}".FormatArgs(job.Identification));
                _jobErrors = 0;

                _jobs.LockedInvoke(() =>
                {
                    if (_jobs.ContainsKey(job.Key))
                    {
                        // A different DateAdded means the job was replaced while it ran, so the
                        // newer entry stays queued and runs later.
                        if (_jobs[job.Key].DateAdded != job.DateAdded)
                            RaiseDebug("Job postponed: {0}".FormatArgs(job.Key));
                        else
                        {
                            RaiseDebug("Job removing: {0}".FormatArgs(job.Key));
                            _jobs.Remove(job.Key);
                        }
                    }
                });
            }
            catch (UnmanageableException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Cross-thread wrappers are unwrapped so the stored and reported exception is the
                // real cause.
                while (ex is CrossThreadException)
                    ex = ex.InnerException;
                // Only the first failure is kept; it is what FailureAction receives when the job
                // expires.
                if (job.Exception == null)
                    job.Exception = ex;
                // With MaxRaisedErrors at zero or below every failure is raised; otherwise raising
                // stops after that many consecutive failures of the same job.
                if (MaxRaisedErrors <= 0 || _jobErrors++ < MaxRaisedErrors)
                    RaiseError(new Exception("Job failed: {0} -- {1}".FormatArgs(job.Identification, ex.Message)));
                // The wait handler is skipped for a job that has just expired, since the sweep
                // that follows removes it anyway.
                if (!CheckExpiration(job))
                    ErrorWaitHandler.SafeInvoke();
            }
        }

        /// <summary>
        /// Runs after every execution: clears everything on cancellation, otherwise fails and
        /// removes expired jobs, then starts the oldest remaining job.
        /// </summary>
        private void CheckExpirations()
        {
            Job executingJob = null;
            var expiredJobs = new System.Collections.Generic.List<Job>();

            _jobs.LockedInvoke(() =>
            {
                if (CancellationHandler.SafeInvoke(false))
                    _jobs.Clear();
                else
                    expiredJobs.AddRange(_jobs.Where(clientJob => CheckExpiration(clientJob)));
            });

            // Failure actions run outside the list lock, so they may add jobs without blocking on
            // this queue.
            expiredJobs.ForEach(expiredJob =>
            {
                RaiseDebug("Job expired: {0}".FormatArgs(expiredJob.Key));
                expiredJob.FailureAction.SafeInvoke(expiredJob.Exception);
            });

            _jobs.LockedInvoke(() =>
            {
                _jobs.RemoveRange(expiredJobs);
                executingJob = _jobs.OrderBy(clientJob => clientJob.DateAdded).FirstOrDefault();
            });

            if (executingJob != null)
                executingJob.Action.SafeInvoke();
        }

        /// <summary>
        /// While the queue is stopped every job counts as expired, so a sweep in that state fails
        /// and removes all of them.
        /// </summary>
        private bool CheckExpiration(Job job) => !Started || job.Expired;

        public override string ToString() => _name;

        #endregion
    }

    public class Job : IKeyedListItem<string>
    {
        private int _retry;
        private string _key=null;

        public Job()
        {
            DateAdded = DateTime.Now;
            ExpirationTimeout = TimeSpan.Zero;
        }

        internal Exception Exception { get; set; }

        public string Identification { get; set; }

        public bool ReplaceExisting { get; set; }

        public DateTime DateAdded { get; private set; }

        public int ExpirationRetry { get; set; }

        public TimeSpan ExpirationTimeout { get; set; }

        public Action Action { get; set; }

        public Action<Exception> FailureAction { get; set; }

        public bool Executing { get; internal set; }

        /// <summary>
        /// A zero ExpirationRetry or a zero timeout disables that limit; e.g. ExpirationRetry 3
        /// expires the job once three runs have been counted.
        /// </summary>
        public bool Expired => (ExpirationRetry > 0 && _retry >= ExpirationRetry)
                            || (ExpirationTimeout > TimeSpan.Zero && DateTime.Now - DateAdded >= ExpirationTimeout);

        internal void IncreaseRetry()
        {
            _retry++;
        }

        public string Key
        {
            get
            {
                // The key is computed once and then cached; later changes to Identification or
                // ReplaceExisting do not change it.
                if (_key.IsNullOrEmpty())
                {
                    _key = Identification;
                    
					// Unless ReplaceExisting is set, a GUID is appended so jobs with equal
					// identification never replace each other.
					if (!ReplaceExisting)
                        _key = "{0} [{1}]".FormatArgs(_key, Guid.NewGuid()).Trim();
                }
                return _key;
            }
        }
    }
}
