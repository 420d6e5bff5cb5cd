namespace FENLEVIA.Zwolnienia.Client.Components.Settings.Certificate
{
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for a <see cref="CertificateViewModel"/> components.
	/// </summary>
	public interface ICertificateViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="CertificateViewModel"/>.
		/// </summary>
		/// <returns>Configured instance of <see cref="CertificateViewModel"/>.</returns>
		CertificateViewModel Create();
	}
}
