/*
 * Factory contract for PayerIdViewModel that accepts an optional ZlaPayerIdDto, an optional
 * KedPayerIdentifier and an optional callback for changes to validated values.
 */
using System;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Zla.PayerId;

public interface IPayerIdViewModelFactory : IFactory
{
    PayerIdViewModel Create(ZlaPayerIdDto? dto = null, KedPayerIdentifier? payerId = null, Action? onValidatedValuesChanged = null);
}
