/*
 * Holds an editable postal address whose validated fields each raise a validated change
 * notification when they change. It can be filled from either a ZlaAddressDto or a KedAddress.
 * Both Set overloads write all six backing fields directly and then call OnSet once. Get builds a
 * new KedAddress from the five address fields, leaving out DisplayString.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API.Attributes;
using System;

namespace FENLEVIA.Zwolnienia.Client.Zla.Address
{
 public class AddressViewModel : ValidatingViewModel
 {
  private string _PostalCode;
  private string _City;
  private string _Street;
  private string _HouseNo;
  private string _FlatNo;
  private string _DisplayString;
     
  [NotNull]
  public string PostalCode
  {
   get => _PostalCode;
   set
   {
    if (_PostalCode != value)
    {
     _PostalCode = value;
     NotifyOfValidatedPropertyChange(() => PostalCode);
    }
   }
  }

  [NotNull, StringLength(int.MinValue, 26)]
  public string City
  {
   get => _City;
   set
   {
    if (_City != value)
    {
     _City = value;
     NotifyOfValidatedPropertyChange(() => City);
    }
   }
  }

  [StringLength(int.MinValue, 30)]
  public string Street 
  { 
   get => _Street;
   set
   {
    if (_Street != value)
    {
     _Street = value;
     NotifyOfValidatedPropertyChange(() => Street);
    }
   }
  }

   
  [NotNull, StringLength(int.MinValue, 7)] 
  public string HouseNo 
  { 
   get => _HouseNo;
   set
   {
    if (_HouseNo != value)
    {
     _HouseNo = value;
     NotifyOfValidatedPropertyChange(() => HouseNo);
    }
   }
  }

  [StringLength(int.MinValue, 7)]
  public string FlatNo 
  { 
   get => _FlatNo;
   set
   {
    if (_FlatNo != value)
    {
     _FlatNo = value;
     NotifyOfValidatedPropertyChange(() => FlatNo);
    }
   }
  }

  /// <summary>
  /// DisplayString is taken from the source's ShortString and raises only a plain notification.
  /// Editing the other fields does not update it.
  /// </summary>
  public string DisplayString
  {
   get => _DisplayString;
   set
   {
    if (_DisplayString != value)
    {
     _DisplayString = value;
     NotifyOfPropertyChange(() => DisplayString);
    }
   }
  }

  /// <summary>
  /// Validation is skipped during construction. If both a dto and an address are given, the address
  /// is applied second and overwrites every field.
  /// </summary>
  public AddressViewModel(BaseInjectionParameters p, ZlaAddressDto dto = null, KedAddress address = null, Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
  {
   if (dto != null)
    Set(dto, false);
   if (address != null)
    Set(address, false);
  }

  /// <summary>
  /// A null dto is not rejected: the null-conditional reads set every field, DisplayString
  /// included, to null.
  /// </summary>
  public void Set(ZlaAddressDto dto, bool performValidation = true)
  {
   _PostalCode = dto?.PostalCode;
   _City = dto?.City;
   _Street = dto?.Street;
   _HouseNo = dto?.HouseNo;
   _FlatNo = dto?.FlatNo;
   _DisplayString = dto?.ShortString;

   // The assignments above bypass the property setters, so no per-property notifications fire.
   // OnSet runs once afterwards with the caller's validation flag.
   OnSet(performValidation);
  }
  public void Set(KedAddress address, bool performValidation = true)
  {
   _PostalCode = address?.PostalCode;
   _City = address?.City;
   _Street = address?.Street;
   _HouseNo = address?.HouseNo;
   _FlatNo = address?.FlatNo;
   _DisplayString = address?.ShortString;
     
   OnSet(performValidation);
  }
  public KedAddress Get() => new KedAddress(PostalCode, City, Street, HouseNo, FlatNo);
 }
}
