namespace FENLEVIA.Zwolnienia.Client.Components.FindPatient.PatientSuggestion
{
	using FENLEVIA.Valsatra.Model;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="PatientSuggestionViewModel"/>.
	/// </summary>
	public interface IPatientSuggestionViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="PatientSuggestionViewModel"/>.
		/// </summary>
		/// <param name="dto">The suggestion.</param>
		/// <returns>Configured instance of <see cref="PatientSuggestionViewModel"/>.</returns>
		PatientSuggestionViewModel Create(ZlaFlatSuggestionDto dto);
	}
}
