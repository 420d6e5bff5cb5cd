namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.DateTimeValueEditor
{
	using System;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="DateTimeValueEditorViewModel"/>.
	/// </summary>
	public interface IDateTimeValueEditorViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="DateTimeValueEditorViewModel"/>.
		/// </summary>
		/// <param name="value">The Date and Time value.</param>
		/// <param name="valueChangedCallback">A callback to execute when the value has changed.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="DateTimeValueEditorViewModel"/>.</returns>
		DateTimeValueEditorViewModel Create(string value, Action valueChangedCallback = null, Action onValidatedValuesChanged = null);
	}
}
