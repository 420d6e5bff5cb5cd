namespace FENLEVIA.Zwolnienia.Client.Components.Settings.PickCertificatePath
{
	using FENLEVIA.WPF.Components.Interfaces;
	using System;

	/// <summary>
	/// A factory for a <see cref="PickCertificatePathViewModel"/> components.
	/// </summary>
	public interface IPickCertificatePathViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="PickCertificatePathViewModel"/>.
		/// </summary>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="PickCertificatePathViewModel"/>.</returns>
		PickCertificatePathViewModel Create(
			Action onValidatedValuesChanged = null);
	}
}
