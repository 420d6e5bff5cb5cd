namespace FENLEVIA.Zwolnienia.Client.Components.InsuredZlas
{
	using System;
	using FENLEVIA.Valsatra.Model.Common;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="PatientZlasViewModel"/>.
	/// </summary>
	public interface IPatientZlasViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="PatientZlasViewModel"/>.
		/// </summary>
		/// <param name="insured">The insured person whose Zlas to display.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="PatientZlasViewModel"/>.</returns>
		PatientZlasViewModel Create(
			ZusInsuredPerson insured,
			Action onValidatedValuesChanged = null);
	}
}
