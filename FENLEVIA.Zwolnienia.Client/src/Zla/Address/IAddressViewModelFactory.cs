/*
 * Factory contract for AddressViewModel that accepts an optional ZlaAddressDto, an optional
 * KedAddress and an optional callback for changes to validated values, so any of these may be
 * omitted.
 */
using System;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Zla.Address;

public interface IAddressViewModelFactory : IFactory
{
    AddressViewModel Create(ZlaAddressDto? dto = null, KedAddress? address = null, Action? onValidatedValuesChanged = null);
}
