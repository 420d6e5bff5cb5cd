/*
 * Factory contract for the ProvideCertificate step view model, given its step index, a
 * StepsWizardHandler and an optional callback for changes to validated values.
 */
using System;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.WPF.Components.Service;

namespace FENLEVIA.Zwolnienia.Client.UserCreation.ProvideCertificate;

public interface IProvideCertificateStepViewModelFactory : IFactory
{
    ProvideCertificateStepViewModel Create(int stepIndex, StepsWizardHandler handler, Action? onValidatedValuesChanged = null);
}
