/*
 * Final wizard step of user creation, taking a certificate file and its password. On finalization
 * it reads the certificate with that password, loads the raw file bytes, and saves the user. The
 * saved user combines the account name and password from earlier steps with the certificate
 * password, bytes and subject name. The certificate path and key go into the shared data only
 * after all of that succeeds, and then the normal Next handling runs.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Components.Steps.StepButtons;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.WPF.Components.Service;
using FENLEVIA.Zwolnienia.Client.Components.Settings.SpecifyCertificate;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors;
using File = System.IO.File;

namespace FENLEVIA.Zwolnienia.Client.UserCreation.ProvideCertificate
{
	public class ProvideCertificateStepViewModel : WizardStepViewModel<UserCreationDataCDto>
	{
		private readonly IUserPersistor _userPersistor;
		private readonly ICertificateReader _certificateReader;

		public override string Name => Translations.Get("CertificateLabel");

		public SpecifyCertificateViewModel Certificate { get; }

		public string MpUsername => Container?.Username;

		public ProvideCertificateStepViewModel(	BaseInjectionParameters p, 
												ISpecifyCertificateViewModelFactory specifyCertificateFactory,
												IUserPersistor userPersistor,
												ICertificateReader certificateReader,
												IStepButtonsViewModelFactory buttonsFactory, 
												int stepIndex, 
												StepsWizardHandler handler, 
												Action onValidatedValuesChanged = null) 
											: base(p, buttonsFactory, stepIndex, handler, onValidatedValuesChanged)
		{
			_userPersistor				= userPersistor;
			_certificateReader			= certificateReader;
			Certificate					= specifyCertificateFactory.Create(() => NotifyInnerValidation<SpecifyCertificateViewModel>( () => Certificate ));
		}

		#region Activation

		public override void ActivateStep()
		{
			// Restores the previously chosen certificate path when the step is revisited. The
			// password is not restored.
			Certificate.PickCertificatePath.PickedPath	= Container.CertificatePath;
			
			base.ActivateStep();
		}

		#endregion

		#region Navigation

		public override async Task<bool> OnFinalizationRequested()
		{
			// Saving happens inside ValidateCertificate. By the time Container is updated, the
			// user has already been persisted.
			if ( await ValidateCertificate() == false ) return false;
			Container.CertificatePath					= Certificate.PickCertificatePath.PickedPath;
			Container.CertificateKey					= Certificate.Password;
			// Finalization ends by going through the same Next handling as the other steps.
			return await OnNextRequested();
		}

		#endregion

		#region Cert validation

		private async Task<bool> ValidateCertificate()
		{
			// Opening the certificate with the entered password checks both the file and the
			// password. A null result stops finalization before anything is saved.
			X509Certificate2 certificate = await _e.ExecuteAsync( () => _certificateReader.Read( Certificate.PickCertificatePath.PickedPath, Certificate.Password ) );
			if ( certificate == null ) return false;

			// The file is read a second time to get its raw bytes for storage. The certificate
			// object parsed above is not used for this.
			byte[] certBytes = await _e.ExecuteAsync( () => File.ReadAllBytes( Certificate.PickCertificatePath.PickedPath ) );

			// The username and password come from Container, filled in by the account step. The
			// certificate password comes straight from the inner view model, since Container is
			// not updated until this returns. A false result from the wrapped save fails the step.
			// A null SubjectName passes a null subject.
			if ( await _e.ExecuteAsync( () =>
			{
				_userPersistor.Save(Container.Username,
									Container.Password,
									Certificate.Password,
									certBytes,
									certificate.SubjectName?.Name);
			} ) == false) return false;

			return true;
		}

		#endregion

		#region IDiposable Support

		protected override void OnDisposing()
		{
			Certificate?.Dispose();

			base.OnDisposing();
		}

		#endregion

	}
}
