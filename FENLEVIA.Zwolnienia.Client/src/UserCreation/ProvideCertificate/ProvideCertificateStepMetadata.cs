/*
 * Supplies the wizard step for the certificate stage by passing the step index, the wizard handler
 * and the optional change callback to an injected view-model factory, which builds and returns the
 * step.
 */
using FENLEVIA.WPF.Components.Interfaces.Components;
using FENLEVIA.WPF.Components.Service;
using System;

namespace FENLEVIA.Zwolnienia.Client.UserCreation.ProvideCertificate
{
 public class ProvideCertificateStepMetadata : IWizardStepMetadata
 {
  private readonly IProvideCertificateStepViewModelFactory _factory;


  public ProvideCertificateStepMetadata(IProvideCertificateStepViewModelFactory factory)
  {
   _factory = factory;
  }
  public IWizardStep CreateStep(int stepIndex, StepsWizardHandler handler, Action onValidatedValuesChanged = null)
  {
   return _factory.Create(stepIndex, handler, onValidatedValuesChanged);
  }
 }
}
