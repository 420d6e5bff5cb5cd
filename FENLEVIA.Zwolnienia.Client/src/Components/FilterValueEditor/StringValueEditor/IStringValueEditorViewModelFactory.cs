namespace FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor.StringValueEditor
{
	using System;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="StringValueEditorViewModel"/>.
	/// </summary>
	public interface IStringValueEditorViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="StringValueEditorViewModel"/>.
		/// </summary>
		/// <param name="value">The string value.</param>
		/// <param name="valueChangedCallback">A callback to execute when the value has changed.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="StringValueEditorViewModel"/>.</returns>
		StringValueEditorViewModel Create(string value, Action valueChangedCallback = null, Action onValidatedValuesChanged = null);
	}
}
