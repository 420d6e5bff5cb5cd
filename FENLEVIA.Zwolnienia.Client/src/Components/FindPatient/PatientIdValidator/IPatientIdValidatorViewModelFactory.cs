namespace FENLEVIA.Zwolnienia.Client.Components.FindPatient.PatientIdValidator
{
	using System;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for a <see cref="PatientIdValidatorViewModel"/> component.
	/// </summary>
	public interface IPatientIdValidatorViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="PatientIdValidatorViewModel"/>.
		/// </summary>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="PatientIdValidatorViewModel"/>.</returns>
		PatientIdValidatorViewModel Create(
			Action onValidatedValuesChanged = null);
	}
}
