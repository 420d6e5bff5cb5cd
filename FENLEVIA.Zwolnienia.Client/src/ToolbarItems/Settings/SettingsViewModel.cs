/*
 * Settings page composed of four child view models: certificate, physician details, physician
 * parameters and licence-agreement link. Each one is created once through its own factory in the
 * constructor and exposed for binding. All four are disposed with the page before the base
 * disposal runs.
 */
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Components.PhysicianDetails;
using FENLEVIA.Zwolnienia.Client.Components.PhysicianParameters;
using FENLEVIA.Zwolnienia.Client.Components.Settings.Certificate;
using FENLEVIA.Zwolnienia.Client.Components.Settings.LicenseAgreementLink;

namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.Settings
{
	public class SettingsViewModel : PageBase
	{
		public CertificateViewModel Certificate { get; }

		public PhysicianDetailsViewModel Physician { get; }

		public PhysicianParametersViewModel PhysicianParameters { get; }

		public LicenseAgreementLinkViewModel License { get; }

		public SettingsViewModel(BaseInjectionParameters p,
			ICertificateViewModelFactory certificateFactory,
			IPhysicianDetailsViewModelFactory physicianFactory,
			IPhysicianParametersViewModelFactory physicianParametersFactory,
			ILicenseAgreementLinkViewModelFactory licenseAgreementFactory)
			: base(p)
		{
			Certificate = certificateFactory.Create();
			Physician = physicianFactory.Create();
			PhysicianParameters = physicianParametersFactory.Create();
			License = licenseAgreementFactory.Create();
		}

		#region IDisposable Support

		/// <summary>
		/// Each child is disposed with a null-conditional call, so disposal goes on even if a
		/// factory returned null for one of them.
		/// </summary>
		protected override void OnDisposing()
		{
			Certificate?.Dispose();
			Physician?.Dispose();
			PhysicianParameters?.Dispose();
			License?.Dispose();

			base.OnDisposing();
		}

		#endregion
	}
}
