/*
 * Holds a physician workplace read from a generated docTypeRef_kmdk_MiejsceWykonywaniaZawodu and
 * compares it with a ZusWorkplaceDto. A null source leaves every property null, including Address.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model
{
    public class ZlaPhysicianWorkplace
    {
        public string Name { get; private set; }
        public string Nip { get; private set; }
        public string Email { get; private set; }
        public string Fax { get; private set; }
        public string Phone { get; private set; }
        public ZlaAddressDto Address { get; private set; }

        /// <summary>
        /// Matches only when Nip, Name, postal code, city, street and house number are all equal as
        /// exact strings; flat number, email, fax and phone are not compared. A null obj matches
        /// only a workplace whose compared values are all null.
        /// </summary>
        public bool IsSameAs(ZusWorkplaceDto obj)
        {
            if (Nip == obj?.Nip && Name == obj?.Name)
            {
                if (Address?.PostalCode == obj?.PostalCode)
                {
                    if (Address?.City == obj?.City)
                    {
                        if (Address?.Street == obj?.Street)
                        {
                            return Address?.HouseNo == obj?.HouseNo;

                        }
                    }
                }
            }
            return false;
        }

        public ZlaPhysicianWorkplace(docTypeRef_kmdk_MiejsceWykonywaniaZawodu s)
        {
            if (s == null)
            {
                return;
            }

            Name = s.Nazwa;
            Nip = s.NIP;
            Email = s.AdresEMail;
            Fax = s.NumerFaksu;
            Phone = s.NumerTelefonu;
            Address = new ZlaAddressDto(
                s.KodPocztowy,
                s.Miejscowosc,
                s.Ulica,
                s.NrDomu,
                s.NrLokalu);
        }
    }
}
