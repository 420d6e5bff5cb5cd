/*
 * Factory contract that creates an AddressViewModel from an optional address DTO, a not-null flag
 * and a change callback.
 */
using FENLEVIA.WPF.Components.Model.CDtos.Address;
using FENLEVIA.WPF.Components.Interfaces;
using System;

namespace FENLEVIA.WPF.Components.Components.Address
{
  public interface IAddressViewModelFactory : IFactory
  {
    AddressViewModel Create(AddressCDto? cdto, bool notNull = false, Action onValidatedValuesChanged = null);
  }
}
