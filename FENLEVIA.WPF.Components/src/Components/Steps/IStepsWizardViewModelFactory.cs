/*
 * Factory contract for a StepsWizardViewModel. It is built from an array of step metadata, a
 * shared container object and two bool-returning task factories, one for cancellation requests and
 * one for finalization requests.
 */
using System;
using System.Threading.Tasks;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.WPF.Components.Interfaces.Components;

namespace FENLEVIA.WPF.Components.Components.Steps
{
  public interface IStepsWizardViewModelFactory : IFactory
  {
    StepsWizardViewModel Create(
      IWizardStepMetadata[] wizardSteps,
      object container,
      Func<Task<bool>> requestCancellationTaskFactory,
      Func<Task<bool>> requestFinalizationTaskFactory,
      Action onValidatedValuesChanged = null);
  }
}
