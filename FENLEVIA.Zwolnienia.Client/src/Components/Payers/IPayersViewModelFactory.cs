namespace FENLEVIA.Zwolnienia.Client.Components.Payers
{
	using System;
	using FENLEVIA.Valsatra.Model;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="PayersViewModel"/>.
	/// </summary>
	public interface IPayersViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="PayersViewModel"/>.
		/// </summary>
		/// <param name="payers">The Zusy payers.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="PayersViewModel"/>.</returns>
		PayersViewModel Create(
			ZusPayerDto[] payers = null,
			Action onValidatedValuesChanged = null);
	}
}
