namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.NumericValueEditor
{
	using FENLEVIA.WPF.Components.Interfaces;
using System;

	/// <summary>
	/// A factory for <see cref="NumericValueEditorViewModel"/>.
	/// </summary>
	public interface INumericValueEditorViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="NumericValueEditorViewModel"/>.
		/// </summary>
		/// <param name="value">The numeric value.</param>
		/// <param name="valueChangedCallback">A callback to execute when the value has changed.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="NumericValueEditorViewModel"/>.</returns>
		NumericValueEditorViewModel Create(string value, Action valueChangedCallback = null, Action onValidatedValuesChanged = null);
	}
}
