namespace FENLEVIA.Zwolnienia.Client.Components.FindPatient
{
	using System;
	using FENLEVIA.WPF.Components.Interfaces;
	using FENLEVIA.Zwolnienia.Client.Components.FindPatient.PatientSuggestion;

	/// <summary>
	/// A factory for <see cref="FindPatientViewModel"/>.
	/// </summary>
	public interface IFindPatientViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="FindPatientViewModel"/>.
		/// </summary>
		/// <param name="suggestionPickedCallback">A callback to execute when the user has picked a suggestion to be selected.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="FindPatientViewModel"/>.</returns>
		FindPatientViewModel Create(
			Action<PatientSuggestionViewModel> suggestionPickedCallback = null,
			Action onValidatedValuesChanged = null);
	}
}
