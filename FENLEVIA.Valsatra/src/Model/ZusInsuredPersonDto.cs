/*
 * Converts an insured person's names, birth and death dates and addresses from the proxy. A null
 * input returns early, leaving names and Address null and both dates at DateTime.MinValue.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Common;
using System;
using System.Linq;

namespace FENLEVIA.Valsatra.Model
{
    public class ZusInsuredPersonDto
    {
        public string GivenName { get; private set; }
        public string FamilyName { get; private set; }
        public DateTime BirthDate { get; private set; }
        public DateTime DeathDate { get; private set; }
        public ZlaAddressDto[] Address { get; private set; }

        public ZusInsuredPersonDto(docTypeRef_kmdk_Ubezpieczony insuredPersonData)
        {
            if (insuredPersonData == null)
                return;

            GivenName = insuredPersonData.Imie;
            FamilyName = insuredPersonData.Nazwisko;
            // Each date string is parsed through ZusDate and only its DateTime value is kept.
            BirthDate = new ZusDate(insuredPersonData.DataUrodzenia).Date;
            DeathDate = new ZusDate(insuredPersonData.DataZgonu).Date;
            // A missing address list becomes an empty array, unlike the null-input case, where
            // Address stays null.
            Address = insuredPersonData.Adres?.Select(a => new ZlaAddressDto(a)).ToArray() ?? new ZlaAddressDto[] { };
        }
    }
}
