using FENLEVIA.WPF.Components.Model.CDtos.Address;

namespace FENLEVIA.WPF.Components.Extensions
{
  public static class AddressCDtoExtensions
  {
    /// <summary>
    /// The suggestion's locality and street; house and flat numbers stay empty.
    /// </summary>
    public static AddressCDto ToAddressCDto(this AddressSuggestionCDto suggestion) => new AddressCDto(suggestion.Country)
    {
      Commune = suggestion.Commune,
      City = suggestion.City,
      PostalCode = suggestion.PostalCode,
      Street = suggestion.Street
    };
  }
}
