/*
 * Validation attribute that checks an AddressCDto against its local or global validity flag. It
 * returns null when the address is valid and otherwise a ClientValidationError whose message comes
 * from a resource lookup.
 */
using FENLEVIA.WPF.Components.Model.CDtos.Address;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.WPF.Validation.Model;
using FENLEVIA.Common.WPF;

namespace FENLEVIA.WPF.Components.Attributes.Validation
{
  public class Address : ValidationAttribute
  {
    private readonly bool _polishOnly;

    public Address(bool polishOnly = false)
    {
      _polishOnly = polishOnly;
    }

    public override ClientValidationError Validate(object value, object parent)
    {
      // Any value that is not an AddressCDto, null included, passes as valid.
      if (!(value is AddressCDto addressDto))
        return null;
      
      // When the constructor flag is set, the local check applies even to addresses not marked
      // local.
      if (_polishOnly || addressDto.IsLocal)
      {
        if (addressDto.IsLocallyValid)
          return null;
        
        return LocalError();
      }
      
      if (addressDto.IsGloballyValid)
        return null;
      
      return GlobalError();
    }

    private ClientValidationError GlobalError()
    {
      return new ClientValidationError(ResourcesFinder.TryGet("InvalidGlobalAddressError"));
    }

    private ClientValidationError LocalError()
    {
      return new ClientValidationError(ResourcesFinder.TryGet("InvalidLocalAddressError"));
    }
  }
}
