namespace FENLEVIA.Zwolnienia.Client.Components.ZlaCancelationReasonPicker
{
	using System;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for a <see cref="ZlaCancelationReasonPickerViewModel"/> components.
	/// </summary>
	public interface IZlaCancelationReasonPickerViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="ZlaCancelationReasonPickerViewModel"/>.
		/// </summary>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="ZlaCancelationReasonPickerViewModel"/>.</returns>
		ZlaCancelationReasonPickerViewModel Create(
			Action onValidatedValuesChanged = null);
	}
}
