/*
 * Factory contract for the AttachMpAccount step view model, given its step index, a
 * StepsWizardHandler and an optional callback for changes to validated values.
 */
using System;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.WPF.Components.Service;

namespace FENLEVIA.Zwolnienia.Client.UserCreation.AttachMpAccount;

public interface IAttachMpAccountStepViewModelFactory : IFactory
{
    AttachMpAccountStepViewModel Create(int stepIndex, StepsWizardHandler handler, Action? onValidatedValuesChanged = null);
}
