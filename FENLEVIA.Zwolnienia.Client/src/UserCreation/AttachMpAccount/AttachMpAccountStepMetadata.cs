/*
 * Wizard step metadata for attaching the account. Building a step only forwards the step index,
 * the wizard handler and the optional validation callback to the step view model factory.
 */
using System;
using FENLEVIA.WPF.Components.Interfaces.Components;
using FENLEVIA.WPF.Components.Service;

namespace FENLEVIA.Zwolnienia.Client.UserCreation.AttachMpAccount
{
	public class AttachMpAccountStepMetadata : IWizardStepMetadata
	{
		private readonly IAttachMpAccountStepViewModelFactory _factory;

		public AttachMpAccountStepMetadata(IAttachMpAccountStepViewModelFactory factory)
		{
			_factory					= factory;
		}

		public IWizardStep CreateStep(int stepIndex, StepsWizardHandler handler, Action onValidatedValuesChanged = null)
		{
			return _factory.Create(stepIndex, handler, onValidatedValuesChanged);
		}
	}
}
