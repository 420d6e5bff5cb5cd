/*
 * Address value built either from five strings or from one of three generated proxy address types,
 * with ShortString giving a one-line form. The proxy constructors read fields null-conditionally,
 * so a null proxy yields an address whose parts are all null.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using System.Text;

namespace FENLEVIA.Valsatra.Model
{
    public class ZlaAddressDto
    {
        public string PostalCode { get; private set; }

        public string City { get; private set; }

        public string Street { get; private set; }

        public string HouseNo { get; private set; }

        public string FlatNo { get; private set; }

        public string ShortString => GetShortString();

        public ZlaAddressDto(string postalCode, string city, string street, string houseNo, string flatNo)
        {
            PostalCode = postalCode;
            City = city;
            Street = street;
            HouseNo = houseNo;
            FlatNo = flatNo;
        }

        public ZlaAddressDto(docTypeRef_AdresyPlacowek a)
            : this(a?.KodPocztowy, a?.Miejscowosc, a?.Ulica, a?.NumerDomu, a?.NumerLokalu)
        {
        }

        public ZlaAddressDto(docTypeRef_kmdk_AdresLekarza a)
            : this(a?.KodPocztowy, a?.Miejscowosc, a?.Ulica, a?.NrDomu, a?.NrLokalu)
        {
        }

        public ZlaAddressDto(docTypeRef_kmdk_Adres a)
            : this(a?.KodPocztowy, a?.Miejscowosc, a?.Ulica, a?.NrDomu, a?.NrLokalu)
        {
        }

        /// <summary>
        /// Example: postal code 12-345, city X, street Y, house 5 and flat 3 give "12-345 X, Y 5 m.
        /// 3". An empty street or flat is left out, but the space before the house number is always
        /// written. The result is rebuilt on every ShortString read.
        /// </summary>
        private string GetShortString()
        {
            var builder = new StringBuilder($"{PostalCode?.Trim()} {City?.Trim()}");
            if (!string.IsNullOrEmpty(Street))
            {
                builder.Append($", {Street?.Trim()}");
            }

            builder.Append($" {HouseNo?.Trim()}");
            if (!string.IsNullOrEmpty(FlatNo))
            {
                builder.Append($" m. {FlatNo?.Trim()}");
            }

            return builder.ToString();
        }
    }
}
