/*
 * Wizard step that collects the username and password. On activation it fills the username from
 * the shared user-creation data. When Next is pressed, it first validates the account and only
 * then writes both values back to that data. The inner user view model reports validation changes
 * back to this step.
 */
using System;
using System.Threading.Tasks;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Components.Steps.StepButtons;
using FENLEVIA.WPF.Components.Service;
using FENLEVIA.Zwolnienia.Client.Components.Settings.SpecifyUser;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business;

namespace FENLEVIA.Zwolnienia.Client.UserCreation.AttachMpAccount
{
	public class AttachMpAccountStepViewModel : WizardStepViewModel<UserCreationDataCDto>
	{
		private readonly IMpAccountValidator _accountValidator;

		public override string Name => Translations.Get("AttachMpAccountLabel");

		public SpecifyUserViewModel User { get; }

		public AttachMpAccountStepViewModel(BaseInjectionParameters p,
											ISpecifyUserViewModelFactory specifyUserFactory, 
											IStepButtonsViewModelFactory buttonsFactory,
											IMpAccountValidator accountValidator,
											int stepIndex, 
											StepsWizardHandler handler, 
											Action onValidatedValuesChanged = null) 
										: base(p, buttonsFactory, stepIndex, handler, onValidatedValuesChanged)
		{
			_accountValidator		= accountValidator;
			// The lambda reads User only when the callback fires. That is after this assignment,
			// so it sees the created instance.
			User					= specifyUserFactory.Create(() => NotifyInnerValidation<SpecifyUserViewModel>( () => User ));
		}

		#region Activation

		public override void ActivateStep()
		{
			// Restores the username when the step is revisited. The password is not restored, so
			// it must be entered again.
			User.Username			= Container.Username;
			base.ActivateStep();
		}

		#endregion

		#region Navigation

		public override async Task<bool> OnNextRequested()
		{
			// The shared data is written only after validation passes. A rejected account leaves
			// the username and password from any earlier pass untouched.
			if ( await ValidateMpAccount() == false) return false;
			Container.Username		= User.Username;
			Container.Password		= User.Password;
			return await base.OnNextRequested();
		}

		private Task<bool> ValidateMpAccount()
		{
			// With fallback false, a failure inside the validator counts as an invalid account
			// instead of letting navigation continue.
			return _e.ExecuteAsync( () => _accountValidator.Validate(User.Username, User.Password), fallback:false );
		}

		#endregion

		#region IDisposable Support

		protected override void OnDisposing()
		{
			User?.Dispose();

			base.OnDisposing();
		}

		#endregion
	}
}
