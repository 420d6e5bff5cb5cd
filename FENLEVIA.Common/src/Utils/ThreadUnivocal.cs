/*
 * Keeps one value per thread for each instance in a shared concurrent dictionary keyed by Thread.
 * Every get and set first runs CheckThreads, which drops entries for threads that are no longer
 * alive, but only once the stopwatch passes Timeout.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace FENLEVIA.Common.Utils
{
  public class ThreadUnivocal<T>
  {
    #region Variables

    private readonly long Timeout = TimeSpan.FromMinutes(1).Ticks;

    private Stopwatch _checkThreadsWatch = Stopwatch.StartNew();

    private ConcurrentDictionary<Thread, T> _values = new ConcurrentDictionary<Thread, T>();

    #endregion

    #region Methods

    private void CheckThreads()
    {
      // Most calls return here, so the key scan runs at most once per interval.
      if (_checkThreadsWatch.ElapsedTicks <= Timeout)
        return;

      // ToList takes a copy of the dead threads before any removal.
      _values.
        Keys.
        Where(thread => !thread.IsAlive).
        ToList().
        ForEach(thread => _values.Remove(thread));

      _checkThreadsWatch.LockedInvoke(_checkThreadsWatch.Restart);
    }

    #endregion

    #region Properties

    public T Value
    {
      get
      {
        CheckThreads();

        T result;

        result = default(T);

        if (_values.ContainsKey(Thread.CurrentThread))
          result = _values[Thread.CurrentThread];

        return result;
      }
      set
      {
        CheckThreads();

        // Unlike ThreadStatic, a default value is stored as an entry rather than removed.
        _values.AddOrReplace(Thread.CurrentThread, value);
      }
    }

    #endregion
  }
}
