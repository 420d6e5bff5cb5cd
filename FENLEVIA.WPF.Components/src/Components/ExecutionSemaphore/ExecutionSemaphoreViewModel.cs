using System;
using System.Threading.Tasks;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Helpers.Services;

namespace FENLEVIA.WPF.Components.Components.ExecutionSemaphore
{
  /// <summary>
  /// Runs the target task once the delay has passed since the last start; each start restarts the
  /// count, and Progress (percent) shows how far it is.
  /// </summary>
  public class ExecutionSemaphoreViewModel : ValidatingViewModel
  {
    private readonly Delayed _delayed;

    private int _Progress;
    public int Progress
    {
      get => _Progress;
      private set
      {
        if (_Progress != value)
        {
          _Progress = value;
          NotifyOfPropertyChange(() => Progress);
        }
      }
    }

    public ExecutionSemaphoreViewModel(
      BaseInjectionParameters p,
      Func<Task> targetTaskFactory,
      int delay = 500,
      Action onValidatedValuesChanged = null)
      : base(p, onValidatedValuesChanged)
    {
      _delayed = new Delayed(targetTaskFactory, progress => Progress = progress, delay: delay);
    }

    /// <summary>
    /// Completes when the target has run, or when a later start or the disposal took its place.
    /// </summary>
    public Task StartAsync() => _delayed.StartAsync();

    protected override void OnDisposing()
    {
      _delayed.Dispose();
      base.OnDisposing();
    }
  }
}
