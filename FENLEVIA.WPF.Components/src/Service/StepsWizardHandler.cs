/*
 * Bundles the delegates that a wizard owner supplies, so that steps and their buttons can ask
 * whether moving next, moving back, cancelling or finishing is allowed, and then request that
 * move. The checks take the asking step and return the owner's answer at once. The requests take
 * nothing and return the owner's task, so every decision stays with the owner.
 */
using System;
using System.Threading.Tasks;
using FENLEVIA.WPF.Components.Interfaces.Components;

namespace FENLEVIA.WPF.Components.Service
{
  /// <summary>
  /// Hands the wizard's checks and moves to its steps and their buttons; Container is the object
  /// every step fills.
  /// </summary>
  public class StepsWizardHandler
  {
    /// <summary>
    /// The four checks and the next and previous requests are called without null checks, so they
    /// must be supplied; only the cancellation and finalization delegates may be null.
    /// </summary>
    private readonly Func<IWizardStep, bool> _hasNext;
    private readonly Func<IWizardStep, bool> _hasPrevious;
    private readonly Func<IWizardStep, bool> _canCancel;
    private readonly Func<IWizardStep, bool> _canFinalize;
    private readonly Func<Task<bool>> _requestNextStep;
    private readonly Func<Task<bool>> _requestPreviousStep;
    private readonly Func<Task<bool>> _requestCancellation;
    private readonly Func<Task<bool>> _requestFinalization;

    /// <summary>
    /// Passed through untouched and never read here, so all steps reach the same shared object
    /// through it.
    /// </summary>
    public object Container { get; }

    public StepsWizardHandler(
      object container,
      Func<IWizardStep, bool> hasNext,
      Func<IWizardStep, bool> hasPrevious,
      Func<IWizardStep, bool> canCancel,
      Func<IWizardStep, bool> canFinalize,
      Func<Task<bool>> requestNextStep,
      Func<Task<bool>> requestPreviousStep,
      Func<IWizardStep, Task<bool>> requestStep,
      Func<Task<bool>> requestCancellation,
      Func<Task<bool>> requestFinalization)
    {
      Container = container;
      _hasNext = hasNext;
      _hasPrevious = hasPrevious;
      _canCancel = canCancel;
      _canFinalize = canFinalize;
      _requestNextStep = requestNextStep;
      _requestPreviousStep = requestPreviousStep;
      _requestCancellation = requestCancellation;
      _requestFinalization = requestFinalization;
    }

    /// <summary>
    /// Each check just forwards the step to the owner's delegate and returns its answer unchanged.
    /// </summary>
    public bool CheckHasNext(IWizardStep step) => _hasNext(step);

    public bool CheckHasPrevious(IWizardStep step) => _hasPrevious(step);

    public bool CheckCancellation(IWizardStep step) => _canCancel(step);

    public bool CheckFinalization(IWizardStep step) => _canFinalize(step);

    /// <summary>
    /// No check is made here; the owner's delegate alone decides whether the move goes ahead.
    /// </summary>
    public Task<bool> RequestNextStep() => _requestNextStep();

    public Task<bool> RequestPreviousStep() => _requestPreviousStep();

    /// <summary>
    /// A missing cancel or finish confirmation lets the request through.
    /// </summary>
    public Task<bool> RequestCancellation() => _requestCancellation?.Invoke() ?? Task.FromResult(true);

    /// <summary>
    /// Same fallback as cancellation: with no delegate, the result is an already completed true.
    /// </summary>
    public Task<bool> RequestFinalization() => _requestFinalization?.Invoke() ?? Task.FromResult(true);
  }
}
