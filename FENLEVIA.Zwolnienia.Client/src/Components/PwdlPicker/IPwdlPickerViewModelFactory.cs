namespace FENLEVIA.Zwolnienia.Client.Components.PwdlPicker
{
	using System;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for a <see cref="PwdlPickerViewModel"/> components.
	/// </summary>
	public interface IPwdlPickerViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="PwdlPickerViewModel"/>.
		/// </summary>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="PwdlPickerViewModel"/>.</returns>
		PwdlPickerViewModel Create(
			Action onValidatedValuesChanged = null);
	}
}
