/*
 * Builds a one-line postal address from separate address parts. FormatAddress picks the layout
 * from the country code. The Polish layout puts postal code and city first, then street and house.
 * The foreign layout adds each other non-blank part, in a fixed order, separated by spaces.
 */
using System;
using System.Text;

namespace FENLEVIA.Common.Addresses
{
    public static class AddressFormatter
    {
        public static string FormatAddress(string countryCode, string countryName, string postalCode, string voivodeship, string county, string commune,
            string city, string street, string houseNo, string flatNo, string terytCode)
        {
            // ToLower makes "PL" and "Pl" match too. The Polish layout receives only postal code,
            // city, street, house and flat number, so voivodeship, county, commune and country
            // name are not written for it.
            return (string.IsNullOrWhiteSpace(countryCode) || countryCode.ToLower() == "pl")
                ? FormatPlAddress(postalCode, city, street, houseNo, flatNo)
                : FormatForeignAddress(countryCode, countryName, postalCode, voivodeship, county, commune, city, street, houseNo, flatNo, terytCode);
        }
        private static string FormatForeignAddress(string countryCode, string countryName, string postalCode, string voivodeship, string county, string commune,
            string city, string street, string houseNo, string flatNo, string terytCode)
        {

            var b = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(street))
            {
                b.Append(street + " ");
            }

            // House number is added without a blank check. Example: street "Main", house "5", flat
            // "2", postal "12345", city "Town" and country "Land" give "Main 5/2 12345 Town Land".
            b.Append( houseNo);

            if (!string.IsNullOrWhiteSpace(flatNo))
            {
                b.Append( "/" + flatNo);
            }

            if (!string.IsNullOrWhiteSpace(postalCode))
            {
                b.Append( " " + postalCode);
            }

            if (!string.IsNullOrWhiteSpace(city))
            {
                b.Append( " " + city);
            }

            if (!string.IsNullOrWhiteSpace(commune))
            {
                b.Append(" " + commune);
            }

            if (!string.IsNullOrWhiteSpace(county))
            {
                b.Append(" " + county);
            }

            if (!string.IsNullOrWhiteSpace(voivodeship))
            {
                b.Append(" " + voivodeship);
            }

            if (!string.IsNullOrWhiteSpace(countryName))
            {
                b.Append(" " + countryName);
            }

            return b.ToString();
        }

        private static string FormatPlAddress(string postalCode, string city, string street, string houseNo, string flatNo)
        {
            var b = new StringBuilder();
            // Postal code and city are always written first, even when empty. Example: "00-001",
            // "City", "Long St", "5", "3" give "00-001 City, Long St 5 m. 3".
            b.Append(postalCode + " " + city);
            if (!string.IsNullOrWhiteSpace(street))
            {
                b.Append(", " + street);
            }
            b.Append(" " + houseNo);
            if (!string.IsNullOrWhiteSpace(flatNo))
            {
                // The flat number is introduced by " m. " here, not by the slash used in the
                // foreign layout.
                b.Append(" m. " + flatNo);
            }
            return b.ToString();
        }
    }
}
