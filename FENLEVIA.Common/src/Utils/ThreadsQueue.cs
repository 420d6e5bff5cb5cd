/*
 * Runs queued actions on at most ParallelismDegree threads at a time. All shared state is changed
 * under a lock on _threads. AddRange queues actions and starts as many as there are free slots.
 * Each finished action frees its slot and starts the next queued one. WaitEnd blocks until no
 * started threads remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace FENLEVIA.Common.Utils
{
  public class ThreadsQueue
  {
    #region Constructors

    public ThreadsQueue(int parallelismDegree)
    {
      if (parallelismDegree < 1)
        throw new ArgumentOutOfRangeException(nameof(parallelismDegree));

      this.ParallelismDegree = parallelismDegree;
    }

    #endregion

    #region Properties

    private int _executing = 0;
    private List<Action> _actions = new List<Action>();
    private List<Thread> _threads = new List<Thread>();

    public int ParallelismDegree { get; private set; }

    #endregion

    #region Methods

    private void Execute(Action action)
    {
      action.SafeInvoke();

      _threads.LockedInvoke(() =>
      {
        _executing--;

        this.CheckExecution();
      });
    }

    private void CheckExecution()
    {
      _threads.LockedInvoke(() =>
      {
        // Free slots are the degree minus the actions running. With a degree of 3, one running and
        // five queued, two are started and three stay queued.
        int toPick = this.ParallelismDegree - _executing;

        var actions = _actions.Take(toPick).ToArray();

        _threads.AddRange(actions.Select(next => ThreadingUtils.InvokeAsync(() => this.Execute(next))));
        _executing += actions.Length;

        _actions.RemoveRange(actions);
      });
    }

    public void Add(Action action)
    {
      this.AddRange(new[] { action });
    }

    public void AddRange(IEnumerable<Action> actions)
    {
      // Null actions are dropped, and the filter is run once into an array before the lock is
      // taken.
      actions = actions.Where(action => action != null).ToArray();

      _threads.LockedInvoke(() =>
      {
        _actions.AddRange(actions);

        this.CheckExecution();
      });
    }

    public void WaitEnd()
    {
      bool wait = true;

      while (wait)
      {
        // Takes a snapshot, because finishing actions can start new threads while this call waits.
        Thread[] threads = _threads.LockedInvoke(() => _threads.ToArray());

        ThreadingUtils.WaitEnd(threads);

        wait = _threads.LockedInvoke(() =>
        {
          // Only the threads already waited on are removed. The loop repeats if actions started
          // meanwhile added more.
          _threads.RemoveRange(threads);

          return _threads.Any();
        });
      }
    }

    #endregion
  }
}
