/*
 * Factory contract for LeaveViewModel in which every parameter is optional: a ZlaLeaveDataDto,
 * KedZlaData, backwardReason text, separate callbacks for validation-basis and validated-value
 * changes, and a function that supplies a ZusInsuredPerson, which may be null, on demand.
 */
using System;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Zla.Leave;

public interface ILeaveViewModelFactory : IFactory
{
    LeaveViewModel Create(ZlaLeaveDataDto? dto = null, KedZlaData? zlaData = null, string? backwardReason = null, Action? onValidationBasisChanged = null, Action? onValidatedValuesChanged = null, Func<ZusInsuredPerson?>? insuredPersonProviderFunc = null);
}
