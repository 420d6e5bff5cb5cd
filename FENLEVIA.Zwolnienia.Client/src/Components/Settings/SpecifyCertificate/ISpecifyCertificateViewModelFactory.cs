namespace FENLEVIA.Zwolnienia.Client.Components.Settings.SpecifyCertificate
{
	using FENLEVIA.WPF.Components.Interfaces;
	using System;

	/// <summary>
	/// A factory for a <see cref="SpecifyCertificateViewModel"/> components.
	/// </summary>
	public interface ISpecifyCertificateViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="SpecifyCertificateViewModel"/>.
		/// </summary>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="SpecifyCertificateViewModel"/>.</returns>
		SpecifyCertificateViewModel Create(
			Action onValidatedValuesChanged = null);
	}
}
