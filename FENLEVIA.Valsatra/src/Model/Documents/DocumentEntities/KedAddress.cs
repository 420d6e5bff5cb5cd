/*
 * Holds a postal address and formats it as a single line. The postal code and city always lead the
 * line. The street is inserted only when present, and the flat number is added with an "m."
 * prefix.
 */
using System.Text;

namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public class KedAddress
    {
        public string PostalCode { get; private set; }

        public string City { get; private set; }

        public string Street { get; private set; }

        public string HouseNo { get; private set; }

        public string FlatNo { get; private set; }

        /// <summary>
        /// Computed on every read, so it always reflects the current field values.
        /// </summary>
        public string ShortString { get => this.GetShortString(); }

        public KedAddress(string postalCode, string city, string street, string houseNo, string flatNo)
        {
            PostalCode = postalCode;
            City = city;
            Street = street;
            HouseNo = houseNo;
            FlatNo = flatNo;
        }

        private string GetShortString()
        {
            // A null postal code or city renders as empty, leaving only the separating space.
            var sb = new StringBuilder($"{this.PostalCode?.Trim()} {this.City?.Trim()}");
            // The street check uses the untrimmed value, while the appended text is trimmed.
            if (!string.IsNullOrEmpty(Street))
            {
                sb.Append($", {this.Street?.Trim()}");
            }
            // For ("00-001", "Przykładowo", "Testowa", "1", "2") the steps give "00-001
            // Przykładowo, Testowa 1 m. 2". Without a street and a flat the result is "00-001
            // Przykładowo 1".
            sb.Append($" {this.HouseNo?.Trim()}");
            if (!string.IsNullOrEmpty(FlatNo))
            {
                sb.Append($" m. {this.FlatNo?.Trim()}");
            }
        return sb.ToString();
        }

        /// <summary>
        /// Returns fixed sample values; each call creates a new instance.
        /// </summary>
        public static KedAddress Mock()
        {
            return new KedAddress("00-001", "Przykładowo", "Testowa", "1", "2");
        }
    }
}
