namespace FENLEVIA.Zwolnienia.Client.Components.Payers.Payer
{
	using System;
	using FENLEVIA.Valsatra.Model;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="PayerViewModel"/>.
	/// </summary>
	public interface IPayerViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="PayerViewModel"/>.
		/// </summary>
		/// <param name="dto">The payer.</param>
		/// <param name="checkedChanged">A callback to be executed when the checked state of the payer changed.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="PayerViewModel"/>.</returns>
		PayerViewModel Create(
			ZusPayerDto dto,
			Action checkedChanged = null,
			Action onValidatedValuesChanged = null);
	}
}
