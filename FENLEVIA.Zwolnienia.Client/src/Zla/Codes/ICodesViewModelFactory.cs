/*
 * Factory contract for CodesViewModel, optionally given a LeaveCode array and a callback for
 * changes to validated values.
 */
using System;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Zla.Codes;

public interface ICodesViewModelFactory : IFactory
{
    CodesViewModel Create(LeaveCode[]? codes = null, Action? onValidatedValuesChanged = null);
}
