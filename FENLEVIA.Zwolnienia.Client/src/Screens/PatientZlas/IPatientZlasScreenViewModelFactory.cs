/*
 * Factory contract that creates a PatientZlasScreenViewModel for a ZusInsuredPerson, which is
 * declared non-nullable.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Screens.PatientZlas;

public interface IPatientZlasScreenViewModelFactory : IFactory
{
    PatientZlasScreenViewModel Create(ZusInsuredPerson person);
}
