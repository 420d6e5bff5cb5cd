/*
 * Factory contract that creates a StepButtonsViewModel for one wizard step. WizardStepViewModel
 * calls it from its constructor, passing the handler and itself.
 */
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.WPF.Components.Interfaces.Components;
using FENLEVIA.WPF.Components.Service;

namespace FENLEVIA.WPF.Components.Components.Steps.StepButtons
{
  public interface IStepButtonsViewModelFactory : IFactory
  {
    StepButtonsViewModel Create(StepsWizardHandler stepsHandler, IWizardStep context);
  }
}
