/*
 * Lookup contract for address parts. Each method takes a search key and returns matching
 * suggestions, countries, communes, streets or cities. Street and city searches are narrowed by
 * further codes and names.
 */
using System.Collections.Generic;
using FENLEVIA.WPF.Components.Model.CDtos.Address;

namespace FENLEVIA.WPF.Components.Interfaces.Components
{
  public interface IAddressPartsProvider
  {
    IEnumerable<AddressSuggestionCDto> Find(string key);

    IEnumerable<CountryCDto> FindCountries(string key);

    IEnumerable<CommuneCDto> FindCommunes(string key);

    IEnumerable<string> FindStreets(string key, string postalCode, string cityName, string terytCode);

    IEnumerable<string> FindCities(string key, string terytCode);
  }
}
