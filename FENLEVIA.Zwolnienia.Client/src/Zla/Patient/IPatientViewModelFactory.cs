/*
 * Factory contract for PatientViewModel with optional patient and address DTOs, an optional
 * KedPatient, and separate optional callbacks for insurance-provider changes and for changes to
 * validated values.
 */
using System;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Zla.Patient;

public interface IPatientViewModelFactory : IFactory
{
    PatientViewModel Create(ZlaPatientDto? dto = null, ZlaAddressDto? address = null, KedPatient? patient = null, Action? onInsuranceProviderChanged = null, Action? onValidatedValuesChanged = null);
}
