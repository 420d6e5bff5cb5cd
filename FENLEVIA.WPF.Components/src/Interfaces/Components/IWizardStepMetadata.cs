/*
 * Describes a wizard step and builds its IWizardStep for a given index and handler.
 */
using System;
using FENLEVIA.WPF.Components.Service;

namespace FENLEVIA.WPF.Components.Interfaces.Components
{
  public interface IWizardStepMetadata
  {
    IWizardStep CreateStep(int stepIndex, StepsWizardHandler handler, Action onValidatedValuesChanged = null);
  }
}
