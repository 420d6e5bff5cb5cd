using System.Text.RegularExpressions;

namespace FENLEVIA.WPF.Components.Model.CDtos.Address
{
  /// <summary>
  /// A postal address. An empty address counts as valid: whether one is required is checked apart.
  /// </summary>
  public class AddressCDto
  {
    public CountryCDto Country { get; }
    public CommuneCDto? Commune { get; set; }
    public string City { get; set; }
    public string PostalCode { get; set; }
    public string Street { get; set; }
    public string HouseNo { get; set; }
    public string FlatNo { get; set; }

    public AddressCDto(CountryCDto country)
    {
      Country = country;
    }

    public bool IsLocal => Country.IsLocal;

    private bool IsEmpty => string.IsNullOrWhiteSpace(City) && string.IsNullOrWhiteSpace(PostalCode)
      && string.IsNullOrWhiteSpace(Street) && string.IsNullOrWhiteSpace(HouseNo)
      && string.IsNullOrWhiteSpace(FlatNo) && Commune == null;

    /// <summary>
    /// Any address: a city and a house number.
    /// </summary>
    public bool IsGloballyValid => IsEmpty || (!string.IsNullOrWhiteSpace(City) && !string.IsNullOrWhiteSpace(HouseNo));

    /// <summary>
    /// A Polish address also needs its commune and a postal code like 00-950.
    /// </summary>
    public bool IsLocallyValid => IsEmpty || (IsGloballyValid && Commune != null
      && PostalCode != null && Regex.IsMatch(PostalCode, @"^\d{2}-\d{3}$"));
  }
}
