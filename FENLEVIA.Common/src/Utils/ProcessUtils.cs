using System;
using System.Diagnostics;
using FENLEVIA.Common.Logs;

namespace FENLEVIA.Common.Utils;

/// <summary>
///     Process utilities
/// </summary>
public static class ProcessUtils
{
    #region Execute

    /// <summary>
    ///     Start a process and wait `for the completion of execution
    /// </summary>
    /// <param name="process">Process to start</param>
    public static void StartAndWait (this Process process)
    {
        process.Start ();
        process.WaitForExit ();
    }
    
    /// <summary>
    ///     Start a process and wait `for the completion of execution
    /// </summary>
    /// <param name="process">Process to start</param>
    /// <param name="logger">Process log source</param>
    /// <returns>Process started with successfull</returns>
    public static bool StartAndWait (this Process process, ILogSource logger)
    {
        // A timeout of -1 milliseconds makes WaitForExit wait without limit.
        var result = process.StartAndWait (logger, TimeSpan.FromMilliseconds (-1));
        return result;
    }

    /// <summary>
    ///     Start a process and wait `for the completion of execution
    /// </summary>
    /// <param name="process">Process to start</param>
    /// <param name="timeout">Execution timeout</param>
    /// <param name="logger">Process log source</param>
    /// <returns>Process started with timeout</returns>
    public static bool StartAndWait (this Process process, ILogSource logger, TimeSpan timeout)
    {
        process.Start (logger);
        // Returns false if the process is still running when the timeout ends. The process is not
        // killed. A span over int.MaxValue milliseconds overflows the cast.
        var result = process.WaitForExit ((int) timeout.TotalMilliseconds);
        return result;
    }

    /// <summary>
    ///     Start a process and wait `for the completion of execution
    /// </summary>
    /// <param name="process">Process to start</param>
    /// <param name="dataReceived">Action invoked when a data is received</param>
    /// <returns>Process started with successfull</returns>
    public static bool StartAndWait (this Process process, Action<string> dataReceived)
    {
        var result = process.StartAndWait (dataReceived, TimeSpan.FromMilliseconds (-1));
        return result;
    }

    /// <summary>
    ///     Start a process and wait `for the completion of execution
    /// </summary>
    /// <param name="process">Process to start</param>
    /// <param name="timeout">Execution timeout</param>
    /// <param name="dataReceived">Action invoked when a data is received</param>
    /// <returns>Process started with timeout</returns>
    public static bool StartAndWait (this Process process, Action<string> dataReceived, TimeSpan timeout)
    {
        process.Start (dataReceived);
        var result = process.WaitForExit ((int) timeout.TotalMilliseconds);
        return result;
    }

    /// <summary>
    ///     Start a process and log outputs
    /// </summary>
    /// <param name="process">Process to start</param>
    /// <param name="logger">Process log source</param>
    public static void Start (this Process process, ILogSource logger)
    {
        process.Start (data => logger.Verbose (data));
    }

    /// <summary>
    ///     Start a process and log outputs
    /// </summary>
    /// <param name="process">Process to start</param>
    /// <param name="dataReceived">Action invoked when a data is received</param>
    public static void Start (this Process process, Action<string> dataReceived)
    {
        // Reports the command line through the same callback before starting, so the log shows
        // what ran even if Start throws.
        dataReceived.Invoke (StringUtils.FormatArgs ("Starting command: {0} {1}", process.StartInfo.FileName, process.StartInfo.Arguments));
        // Redirection requires UseShellExecute to be false. Both streams are redirected so that
        // stdout and stderr reach the same callback.
        process.StartInfo.UseShellExecute = false;
        process.StartInfo.RedirectStandardOutput = true;
        process.StartInfo.RedirectStandardError = true;
        process.OutputDataReceived += (sender, e) =>
        {
            // The handler runs on a thread-pool thread. Blank lines, and the null that marks end
            // of stream, are dropped.
            if (!StringUtils.IsNullOrWhiteSpace (e.Data)) dataReceived.Invoke (e.Data);
        };
        process.ErrorDataReceived += (sender, e) =>
        {
            if (!StringUtils.IsNullOrWhiteSpace (e.Data)) dataReceived.Invoke (e.Data);
        };
        process.Start ();
        // The asynchronous reads must begin after Start. Without them the redirected pipes are
        // never drained.
        process.BeginOutputReadLine ();
        process.BeginErrorReadLine ();
    }

    #endregion

    public static long MemoryKB (this Process process)
    {
        // Working set in whole kilobytes, truncated. For example, 1536000 bytes gives 1500.
        var result = Convert.ToInt64 (process.WorkingSet64 / 1024);
        return result;
    }
}
