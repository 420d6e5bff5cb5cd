/*
 * Runs caller actions with the busy indicator raised around them. Any exception is turned into a
 * translated message, handed to the error sink, and replaced by a fallback result instead of being
 * thrown. The async overloads start the action as a task, while the sync ones call it directly.
 * The Action overloads wrap the action so that it returns true on success and false on failure.
 */
using System;
using System.Threading.Tasks;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.WPF.Components.DefaultImplementation
{
  /// <summary>
  /// Plain error handler: runs the action with the indicator busy, and hands a failure, translated,
  /// to the object showing errors, returning the fallback instead.
  /// </summary>
  public class DefaultErrorHandler : IErrorHandler
  {
    /// <summary>
    /// May be null: failures are then still translated and turned into the fallback, but shown
    /// nowhere.
    /// </summary>
    private readonly IHandleErrors _handler;
    private readonly IErrorTranslator _translator;

    public DefaultErrorHandler(IHandleErrors handler, IErrorTranslator translator)
    {
      _handler = handler;
      _translator = translator;
    }

    public async Task<TResult> ExecuteAsync<TResult>(Func<TResult> action, IBusyIndicator indicator = null, TResult fallback = default(TResult))
    {
      try
      {
        SetBusy(indicator, true);
        // The await sits inside the try, so an exception thrown inside the task reaches the catch.
        // The finally clears the indicator only after the task has ended.
        return await Task.Factory.StartNew(action);
      }
      catch (Exception ex)
      {
        RaiseError(_translator.Translate(ex), ex);
        return fallback;
      }
      finally
      {
        SetBusy(indicator, false);
      }
    }

    public async Task<bool> ExecuteAsync(Action action, IBusyIndicator indicator = null)
    {
      // Example: an action that throws raises the error and returns false; an action that
      // completes returns true.
      return await ExecuteAsync(() => { action(); return true; }, indicator, false);
    }

    public TResult Execute<TResult>(Func<TResult> action, IBusyIndicator indicator = null, TResult fallback = default(TResult))
    {
      try
      {
        SetBusy(indicator, true);
        // Same flow as the async version, but it runs on the caller's thread, so the indicator
        // stays busy for the whole call.
        return action();
      }
      catch (Exception ex)
      {
        RaiseError(_translator.Translate(ex), ex);
        return fallback;
      }
      finally
      {
        SetBusy(indicator, false);
      }
    }

    public bool Execute(Action action, IBusyIndicator indicator = null)
    {
      return Execute(() => { action(); return true; }, indicator, false);
    }

    public void RaiseError(string translated, Exception original)
    {
      _handler?.OnError(translated, original);
    }

    private static void SetBusy(IBusyIndicator indicator, bool busy)
    {
      // A null indicator is allowed and is simply skipped.
      if (indicator != null)
        indicator.IsBusy = busy;
    }
  }
}
