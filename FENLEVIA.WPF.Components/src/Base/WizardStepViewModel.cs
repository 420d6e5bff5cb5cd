/*
 * Base view model for one wizard step. It joins a validating view model to a StepsWizardHandler
 * and exposes the handler's container cast to TContainer. It also owns a StepButtonsViewModel that
 * the factory builds with this step as its context. Validation changes are passed on to the
 * buttons. Activation revalidates every value, refreshes button availability and then calls the
 * OnStepActivated hook. The buttons are disposed together with the step, and every navigation hook
 * returns true unless a subclass overrides it.
 */
using System;
using System.Threading.Tasks;
using FENLEVIA.WPF.Components.Components.Steps.StepButtons;
using FENLEVIA.WPF.Components.Interfaces.Components;
using FENLEVIA.WPF.Components.Service;

namespace FENLEVIA.WPF.Components.Base
{
  public abstract class WizardStepViewModel<TContainer> : ValidatingViewModel, IWizardStep
  {
    private readonly StepsWizardHandler _stepsHandler;

    private readonly int _stepIndex;

    public abstract string Name { get; }

    /// <summary>
    /// With index 2 and Name "Details" this reads "2. Details". The index is printed exactly as
    /// given, so the numbering starts wherever the caller's indices start.
    /// </summary>
    public string HeaderDisplay => $"{_stepIndex}. {Name}";

    public int Index => _stepIndex;

    public StepButtonsViewModel Buttons { get; }

    protected TContainer Container => (TContainer)_stepsHandler.Container;

    public WizardStepViewModel(
      BaseInjectionParameters p,
      IStepButtonsViewModelFactory buttonsFactory,
      int stepIndex,
      StepsWizardHandler handler,
      Action onValidatedValuesChanged = null)
      : base(p, onValidatedValuesChanged)
    {
      _stepIndex = stepIndex;
      _stepsHandler = handler;
      Buttons = buttonsFactory.Create(handler, this);
    }

    protected override void OnValidationChanged(string propertyName)
    {
      Buttons.NotifyIsContextValidChange();
      base.OnValidationChanged(propertyName);
    }

    public virtual Task<bool> CheckCanLeave()
    {
      return Task.FromResult(true);
    }

    public virtual Task<bool> OnPreviousRequested()
    {
      return Task.FromResult(true);
    }

    public virtual Task<bool> OnNextRequested()
    {
      return Task.FromResult(true);
    }

    public virtual Task<bool> OnCancellationRequested()
    {
      return Task.FromResult(true);
    }

    public virtual Task<bool> OnFinalizationRequested()
    {
      return Task.FromResult(true);
    }

    protected virtual void OnStepActivated() { }

    protected virtual void OnStepDeactivated() { }

    public virtual void ActivateStep()
    {
      ValidateAll(true);
      Buttons.SetButtonsAvailability();
      OnStepActivated();
    }

    public void DeactivateStep()
    {
      OnStepDeactivated();
    }

    protected override void OnDisposing()
    {
      Buttons?.Dispose();
      base.OnDisposing();
    }
  }
}
