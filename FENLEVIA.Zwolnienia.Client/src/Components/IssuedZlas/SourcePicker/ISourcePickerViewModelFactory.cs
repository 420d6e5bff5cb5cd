namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.SourcePicker
{
	using System;
	using System.Threading.Tasks;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="SourcePickerViewModel"/>.
	/// </summary>
	public interface ISourcePickerViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="SourcePickerViewModel"/>.
		/// </summary>
		/// <param name="onChangedTaskFactory">A task to start when the selected source is changed.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="SourcePickerViewModel"/>.</returns>
		SourcePickerViewModel Create(
			Func<Task> onChangedTaskFactory = null,
			Action onValidatedValuesChanged = null);
	}
}
