/*
 * Asks a process to close through its main window and turns its exit into an awaitable result. One
 * TaskCompletionSource is shared by the Exited handler, the optional timeout and the check made
 * after subscribing. Whichever completes it first decides the outcome: true for exit, false for
 * timeout. An instance serves a single wait, because the source completes once and cannot be
 * reset.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using FENLEVIA.Wix.Bootstrapper.WPF.Extensions;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications
{
    public class ProcessAwaiter
    {
        private readonly Process _process;
        /// <summary>
        /// Completed only through TrySetResult from several paths, so any later attempt is silently
        /// ignored.
        /// </summary>
        private readonly TaskCompletionSource<bool> _taskCompletionSource = new TaskCompletionSource<bool>();

        public ProcessAwaiter(Process process)
        {
            _process = process;
        }

        public async Task<bool> CloseProcessAndAwaitExit(TimeSpan? timeout)
        {
            try
            {
                // CloseMainWindow only sends a close request. A process without a main window, or
                // one that ignores the request, keeps running until the timeout.
                _process.CloseMainWindow();

                if (_process.IsClosed())
                {
                    return true;
                }

                // Exited is raised only when EnableRaisingEvents is true, so it is set before the
                // handler is attached.
                _process.EnableRaisingEvents = true;
                _process.Exited += OnProcessExited;

                // handles situation for example when closed after CloseMainWindow and before calling OnProcessExited
                if (_process.IsClosed())
                {
                    _taskCompletionSource.TrySetResult(true);
                }

                if (timeout.HasValue)
                {
                    // The delay is not awaited. When it ends, it completes the source with false
                    // unless an exit already completed it. For example, with a 10-second timeout
                    // and an exit at 3 seconds the result is true, and the later false is ignored.
                    // Without a timeout, the wait lasts until the process exits.
                    Task.Delay(timeout.Value)
                        .ContinueWith(
                            t =>
                            {
                                CancelAwaiting();
                                return;
                            });
                }

                // ConfigureAwait(false) lets the continuation resume on a pool thread instead of
                // returning to the caller's context.
                return await _taskCompletionSource.Task.ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Errors are logged with the process name and id, then rethrown to the caller.
                Logger.Log(
                    $"Error when trying to wait for process {_process.ProcessName}(PID {_process.Id}) to close: {e.Message}.");
                throw;
            }
        }

        private void OnProcessExited(object sender, EventArgs e)
        {
            EndAwaiting();
        }

        private void EndAwaiting()
        {
            // Unsubscribing in both completion paths stops the handler from running after the
            // result is settled.
            _process.Exited -= OnProcessExited;
            _taskCompletionSource.TrySetResult(true);
        }

        private void CancelAwaiting()
        {
            _process.Exited -= OnProcessExited;
            _taskCompletionSource.TrySetResult(false);
        }
    }
}
