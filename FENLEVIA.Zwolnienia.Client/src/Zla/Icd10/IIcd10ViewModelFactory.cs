/*
 * Factory contract for Icd10ViewModel that takes an optional code string, notNull defaulting to
 * true, a callback for validated values and a callback receiving the picked
 * ZusStatisticalDiseaseCodeDto.
 */
using System;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Zla.Icd10
{
    public interface IIcd10ViewModelFactory : IFactory
    {
        Icd10ViewModel Create(string? code = null, bool notNull = true, Action? onValidatedValuesChanged = null, Action<ZusStatisticalDiseaseCodeDto>? diagnosisPickedCallback = null);
    }
}
