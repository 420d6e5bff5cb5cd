/*
 * Runs caller code with uniform failure handling. An optional busy indicator is set before the
 * action and cleared in finally. Any exception is translated to a message, logged and passed to
 * the error sink, and the method then returns a fallback or false instead of rethrowing. The async
 * overloads start the action with Task.Factory.StartNew and await it, while the sync overloads run
 * it inline. Exceptions thrown by the translator or log inside the catch are not handled here.
 */
using System;
using System.Threading.Tasks;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.ErrorHandling
{
    public class ErrorHandler : IErrorHandler
    {
        /// <summary>
        /// Only the handler is null-checked, in RaiseError; the translator and log are called
        /// directly.
        /// </summary>
        private readonly IHandleErrors _handler;
        private readonly IErrorTranslator _translator;
        private readonly ILog _log;

        public ErrorHandler(IHandleErrors handler, IErrorTranslator translator, ILog log)
        {
            _handler = handler;
            _translator = translator;
            _log = log;
        }
        /// <summary>
        /// The action runs on a thread-pool task. Its exception surfaces at the await and is caught
        /// below, and the method then returns the fallback.
        /// </summary>
        public async Task<TResult> ExecuteAsync<TResult>(Func<TResult> action, IBusyIndicator indicator = null, TResult fallback = default(TResult))
        {
            try
            {
                // Setting the indicator inside try means the finally clears it even when the
                // action throws.
                OnExecuting(indicator);
                return await Task.Factory.StartNew(() => action());
            }
            catch (Exception ex)
            {
                // Translation runs once, so the log and the handler receive the same message.
                OnError(_translator.Translate(ex), ex);
                // With no fallback given, this is default(TResult): for example, ExecuteAsync<int>
                // returns 0 and a reference type returns null.
                return fallback;
            }
            finally
            {
                OnExecuted(indicator);
            }
        }
        /// <summary>
        /// True means the action completed, and false means it threw and the error was already
        /// reported.
        /// </summary>
        public async Task<bool> ExecuteAsync(Action action, IBusyIndicator indicator = null)
        {
            try
            {
                OnExecuting(indicator);
                await Task.Factory.StartNew(() => action());
                return true;
            }
            catch (Exception ex)
            {
                OnError(_translator.Translate(ex), ex);
                return false;
            }
            finally
            {
                OnExecuted(indicator);
            }
        }
        /// <summary>
        /// Runs synchronously on the caller's thread. A failure returns the fallback.
        /// </summary>
        public TResult Execute<TResult>(Func<TResult> action, IBusyIndicator indicator = null, TResult fallback = default(TResult))
        {
            try
            {
                OnExecuting(indicator);
                // The indicator is cleared in finally after the value is produced, whether the
                // action returns or throws.
                return action();
            }
            catch (Exception ex)
            {
                OnError(_translator.Translate(ex), ex);
                return fallback;
            }
            finally
            {
                OnExecuted(indicator);
            }
        }
        /// <summary>
        /// Synchronous action variant: it returns true on completion and false after reporting an
        /// exception.
        /// </summary>
        public bool Execute(Action action, IBusyIndicator indicator = null)
        {
            try
            {
                OnExecuting(indicator);
                action();
                return true;
            }
            catch (Exception ex)
            {
                OnError(_translator.Translate(ex), ex);
                return false;
            }
            finally
            {
                OnExecuted(indicator);
            }
        }
        /// <summary>
        /// Null indicators are ignored, so callers without a busy display can pass nothing.
        /// </summary>
        private void OnExecuted(IBusyIndicator indicator)
        {
            if (indicator == null)
            {
                return;
            }
            indicator.IsBusy = false;
        }
        private void OnExecuting(IBusyIndicator indicator)
        {
            if (indicator == null)
            {
                return;
            }
            indicator.IsBusy = true;
        }
        /// <summary>
        /// Logging happens before the handler is notified, so the log entry exists even if the
        /// handler throws.
        /// </summary>
        private void OnError(string translated, Exception original)
        {
            _log.Log(translated, original);
            RaiseError(translated, original);
        }
        /// <summary>
        /// Public, so callers can pass an already translated message to the handler without logging
        /// it.
        /// </summary>
        public void RaiseError(string translated, Exception original)
        {
            _handler?.OnError(translated, original);
        }
    }
}
