/*
 * Runs log actions for a logger, either straight away or through a separate synchronization
 * context for each thread id. It uses the contexts only when the owning logger has
 * OverrideThreadInfo set. The context and the invoker for a thread id are created together on that
 * id's first log call. They stay until DisposeThreads removes them or Dispose tears them all down.
 * Every access to both dictionaries goes through _contexts.LockedInvoke.
 */
using FENLEVIA.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Logs
{
    public partial class Logger
    {
        private class LogJobs : IDisposable
        {
            private Logger _logger;
            private bool _disposed = false;
            /// <summary>
            /// Holds the same keys as _invokes, because entries are always added and removed in
            /// pairs.
            /// </summary>
            private Dictionary<int, ActiveSynchronizationContext> _contexts = new Dictionary<int, ActiveSynchronizationContext>();
            private Dictionary<int, SynchronizeInvoke> _invokes = new Dictionary<int, SynchronizeInvoke>();

            public LogJobs(Logger logger)
            {
                _logger = logger;
            }

            public int[] Threads => _contexts.LockedInvoke(() => _contexts.Keys.ToArray());

            public void Log(LogData logData, Action logAction)
            {
                // OverrideThreadInfo is read on every call, not cached, so this logic follows the
                // logger's current setting.
                if (!_logger.OverrideThreadInfo)
                    logAction.SafeInvoke();
                else
                    _contexts.LockedInvoke(() =>
                    {
                        // Once Dispose has run, actions for overridden threads are dropped
                        // silently instead of throwing.
                        if (!_disposed)
                        {
                            // The first call for a thread id creates its context, named after that
                            // thread, and an invoker bound to it; later calls reuse them.
                            if (!_contexts.ContainsKey(logData.ThreadID))
                            {
                                _contexts.Add(logData.ThreadID, new ActiveSynchronizationContext(logData.ThreadName));
                                _invokes.Add(logData.ThreadID, new SynchronizeInvoke(_contexts[logData.ThreadID]));
                            }

                            _invokes[logData.ThreadID].SafeInvoke(logAction);
                        }
                    });
            }

            public int[] DisposeThreads(int[] threadsID)
            {
                if (!_logger.OverrideThreadInfo)
                    throw new InvalidOperationException("Operation allowed only if OverrideThreadInfo=true");

                _contexts.LockedInvoke(() =>
                {
                    // Keeps only ids that have a context, which also drops duplicates. For
                    // example, keys {3, 7} and input [7, 9, 7] give [7], and that array is
                    // returned.
                    threadsID = _contexts.Keys.Intersect(threadsID).ToArray();
                    threadsID.ForEach(threadID =>
                   {
                       _contexts[threadID].Dispose();
                       _contexts.Remove(threadID);
                       _invokes.Remove(threadID);
                   });
                });

                return threadsID;
            }

            /// <summary>
            /// Marks the instance disposed before disposing the contexts, so any later Log call for
            /// an overridden thread does nothing. The dictionary entries are not removed.
            /// </summary>
            public void Dispose() => _contexts.LockedInvoke(() =>
            {
                _disposed = true;
                _contexts.Values.ForEach(context => context.Dispose());
            });
        }
    }
}
