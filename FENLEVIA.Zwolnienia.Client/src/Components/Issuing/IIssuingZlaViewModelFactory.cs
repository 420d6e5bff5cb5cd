namespace FENLEVIA.Zwolnienia.Client.Components.Issuing
{
	using FENLEVIA.WPF.Components.Interfaces;

	using System;

	/// <summary>
	/// A factory for creating instances of <see cref="IssuingZlaViewModel"/>.
	/// </summary>
	public interface IIssuingZlaViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="IssuingZlaViewModel"/>.
		/// </summary>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="IssuingZlaViewModel"/>.</returns>
		IssuingZlaViewModel Create(
			Action onValidatedValuesChanged = null);
	}
}
