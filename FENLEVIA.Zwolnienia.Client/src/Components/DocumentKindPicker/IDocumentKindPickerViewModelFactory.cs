namespace FENLEVIA.Zwolnienia.Client.Components.DocumentKindPicker
{
	using System;
	using FENLEVIA.Valsatra.Model.Enums;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="DocumentKindPickerViewModel"/>.
	/// </summary>
	public interface IDocumentKindPickerViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="DocumentKindPickerViewModel"/>.
		/// </summary>
		/// <param name="notNull">Whether the <see cref="DocumentKind"/> can have null value.</param>
		/// <param name="kind">The <see cref="DocumentKind"/>.</param>
		/// <param name="selectionChangedCallback">A callback to execute when the selection changed.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="DocumentKindPickerViewModel"/>.</returns>
		DocumentKindPickerViewModel Create(
			bool notNull = false,
			DocumentKind? kind = null,
			Action<DocumentKind> selectionChangedCallback = null,
			Action onValidatedValuesChanged = null);
	}
}
