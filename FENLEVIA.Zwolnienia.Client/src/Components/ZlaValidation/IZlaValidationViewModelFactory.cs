namespace FENLEVIA.Zwolnienia.Client.Components.ZlaValidation
{
	using FENLEVIA.Valsatra.Model.Documents;
	using FENLEVIA.WPF.Components.Interfaces;
	using System;

	/// <summary>
	/// A factory for  <see cref="ZlaValidationViewModel"/>.
	/// </summary>
	public interface IZlaValidationViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="ZlaValidationViewModel"/>.
		/// </summary>
		/// <param name="getTemplateCallback">A callback to get the Zla template to validate.</param>
		/// <param name="onValidationStateChangedCallback">A callback to execute when the Zla template was validated.</param>
		/// <returns>Configured instance of <see cref="ZlaValidationViewModel"/>.</returns>
		ZlaValidationViewModel Create(
			Func<KedZlaTemplate> getTemplateCallback,
			Action<bool> onValidationStateChangedCallback);
	}
}
