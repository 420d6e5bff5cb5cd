/*
 * Error-handling contract that runs actions synchronously or asynchronously, optionally with a
 * busy indicator. Value-returning calls take a fallback parameter, and void actions report success
 * as a bool. RaiseError reports a translated message together with its exception.
 */
using System;
using System.Threading.Tasks;

namespace FENLEVIA.WPF.Components.Interfaces
{
  public interface IErrorHandler
  {
    Task<TResult> ExecuteAsync<TResult>(Func<TResult> action, IBusyIndicator indicator = null, TResult fallback = default(TResult));
    Task<bool> ExecuteAsync(Action action, IBusyIndicator indicator = null);
    TResult Execute<TResult>(Func<TResult> action, IBusyIndicator indicator = null, TResult fallback = default(TResult));
    bool Execute(Action action, IBusyIndicator indicator = null);

    void RaiseError(string translated, Exception original);
  }
}
