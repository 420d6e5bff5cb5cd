namespace FENLEVIA.Zwolnienia.Client.Components.Settings.LicenseAgreementLink
{
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for a <see cref="LicenseAgreementLinkViewModel"/> components.
	/// </summary>
	public interface ILicenseAgreementLinkViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="T:FENLEVIA.Zwolnienia.Client.Components.Settings.LicenseAgreementLink.LicenseAgreementLinkViewModel" />.
		/// </summary>
		/// <returns>Configured instance of <see cref="T:FENLEVIA.Zwolnienia.Client.Components.Settings.LicenseAgreementLink.LicenseAgreementLinkViewModel" />.</returns>
		LicenseAgreementLinkViewModel Create();
	}
}
