/*
 * Runs actions and, when enabled, times them. Untimed runs record their duration in the list held
 * by _times, and a timed run that goes over its limit reports itself and the recorded entries as a
 * debug warning or an exception. Nested calls share the list created by the outermost one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using FENLEVIA.Common.Logs;

namespace FENLEVIA.Common.Utils;

public class PerformanceChecker : ComponentBase
{
    #region Constructors

    public PerformanceChecker ()
    {
        Action = PerformanceCheckAction.None;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Default used by the overloads that take no explicit action; None turns timing off.
    /// </summary>
    public PerformanceCheckAction Action { get; set; }

    #endregion

    #region Execute

    public void Execute (string title, System.Action action)
    {
        Execute (TimeSpan.Zero, title, action);
    }

    public void Execute (TimeSpan timeout, string title, System.Action action)
    {
        Execute (Action, timeout, title, action);
    }

    public void Execute (PerformanceCheckAction checkAction, TimeSpan timeout, string title, System.Action action)
    {
        // With no action, or while a debugger is attached, the action simply runs, so stepping
        // through code never trips a timeout.
        if (checkAction == PerformanceCheckAction.None || Debugger.IsAttached)
            action.SafeInvoke ();
        else
        {
            var watch = Stopwatch.StartNew ();
            Tuple<string, TimeSpan>? time = null;
            var ownsList = _times.Value == null;
            if (ownsList) _times.Value = new List<Tuple<string, TimeSpan>> ();

            try
            {
                action.SafeInvoke ();
                watch.Stop ();
                // A zero or negative timeout only records the duration. For example, an inner
                // "load" taking 1.5 s is added here and is later listed when an enclosing call
                // with a 2 s limit takes 2.4 s.
                if (timeout <= TimeSpan.Zero)
                    _times.Value.Add (time = new Tuple<string, TimeSpan> (title, watch.Elapsed));
                else
                {
                    if (watch.Elapsed > timeout)
                    {
                        var message = StringUtils.FormatArgs ("Performance degradation: {0} -- {1} > {2}", title, watch.Elapsed, timeout);
                        if (_times.Value.Count > 0) message = message + Environment.NewLine + StringUtils.Join (_times.Value.Select (time => StringUtils.FormatArgs ("{0}: {1}", time.Item1, time.Item2)), Environment.NewLine);
                        if (checkAction == PerformanceCheckAction.DebugLog)
                            RaiseDebug (LogLevel.Warning, message);
                        else if (checkAction == PerformanceCheckAction.UnmanageableException)
                            throw new UnmanageableException (message);
                    }

                    // A timed call clears the list whether or not it went over, so entries
                    // recorded before an earlier timed sibling are not reported again.
                    _times.Value.Clear ();
                }
            }
            finally
            {
                // An untimed entry stays in the list for an enclosing timed call to report. The call
                // that created the list drops it when it ends.
                if (ownsList) _times.Value = null;
            }
        }
    }

    #endregion

    #region Fields

    readonly ThreadStatic<List<Tuple<string, TimeSpan>>?> _times = new ();

    #endregion
}
