/*
 * Holds a physician's workplace contact and address data. The proxy constructor also builds
 * AddressString from the same record, while the constructor taking plain values leaves
 * AddressString null.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model
{
    public class ZusWorkplaceDto
    {
        public string Name { get; private set; }
        public string Nip { get; private set; }
        public string Email { get; private set; }
        public string Fax { get; private set; }
        public string Phone { get; private set; }
        public string Street { get; private set; }
        public string HouseNo { get; private set; }
        public string FlatNo { get; private set; }
        public string PostalCode { get; private set; }
        public string City { get; private set; }
        public string AddressString { get; private set; }

        /// <summary>
        /// Compares NIP, name, postal code, city, street and house number with ordinal string
        /// equality; email, fax, phone, flat number and AddressString are ignored, so two
        /// workplaces differing only in flat number match. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public bool IsSameAs(ZusWorkplaceDto w)
        {
            return w.Nip == Nip
                && w.Name == Name
                && w.PostalCode == PostalCode
                && w.City == City
                && w.Street == Street
                && w.HouseNo == HouseNo;
        }
           
        public ZusWorkplaceDto(docTypeRef_kmdk_MiejsceWykonywaniaZawodu w)
        {
            Name = w.Nazwa;
            Nip = w.NIP;
            Email = w.AdresEMail;
            Fax = w.NumerFaksu;
            Phone = w.NumerTelefonu;
            Street = w.Ulica;
            HouseNo = w.NrDomu;
            FlatNo = w.NrLokalu;
            PostalCode = w.KodPocztowy;
            City = w.Miejscowosc;
            // Builds the address from the proxy record rather than from the properties just
            // assigned, though both hold the same values.
            AddressString = this.GetAddressString(w);
        }

        public ZusWorkplaceDto(string name, string nip, string email, string fax, string phone, string street, string houseNo, string flatNo, string postalCode, string city)
        {
            Name = name;
            Nip = nip;
            Email = email;
            Fax = fax;
            Phone = phone;
            Street = street;
            HouseNo = houseNo;
            FlatNo = flatNo;
            PostalCode = postalCode;
            City = city;
        }

        /// <summary>
        /// Appends each part only when it is not null or whitespace, in the order city, ", street",
        /// " house", " m. flat". For city "Gdynia", street "Morska", house "5" and flat "2" the
        /// result is "Gdynia, Morska 5 m. 2"; with every part blank it is an empty string.
        /// </summary>
        private string GetAddressString(docTypeRef_kmdk_MiejsceWykonywaniaZawodu w)
        {
            if (w == null)
                return null;

            var address = new System.Text.StringBuilder();
            if (!string.IsNullOrWhiteSpace(w.Miejscowosc))
            {
                address.Append(w.Miejscowosc);
            }
            if (!string.IsNullOrWhiteSpace(w.Ulica))
            {
                address.Append($", {w.Ulica}");
            }
            if (!string.IsNullOrWhiteSpace(w.NrDomu))
            {
                address.Append($" {w.NrDomu}");
            }
            if (!string.IsNullOrWhiteSpace(w.NrLokalu))
            {
                address.Append($" m. {w.NrLokalu}");
            }

            return address.ToString();
        }
    }
}
