/*
 * Holds one address search result (country, commune, city, postal code and street) and formats it
 * as a single line for display.
 */
namespace FENLEVIA.WPF.Components.Model.CDtos.Address
{
  /// <summary>
  /// A found locality and street, without house and flat numbers.
  /// </summary>
  public struct AddressSuggestionCDto
  {
    public CountryCDto Country { get; }
    public CommuneCDto? Commune { get; }
    public string City { get; }
    public string PostalCode { get; }
    public string Street { get; }

    public AddressSuggestionCDto(CountryCDto country, CommuneCDto? commune, string city, string postalCode, string street)
    {
      Country = country;
      Commune = commune;
      City = city;
      PostalCode = postalCode;
      Street = street;
    }

    /// <summary>
    /// Trim strips only the outer spaces: a null postal code gives "Warszawa Marszałkowska", but a
    /// missing city leaves a double space inside.
    /// </summary>
    public override string ToString() => $"{PostalCode} {City} {Street}".Trim();
  }
}
