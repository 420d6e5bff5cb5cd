/*
 * Describes a payer either from a proxy record or from values supplied directly. The two
 * constructors fill different subsets of the properties, so which fields may be null or false
 * depends on how the object was built.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model
{
    public class ZusPayerDto
    {
        public string Name { get; private set; }
        public string GivenName { get; private set; }
        public string FamilyName { get; private set; }
        public string Nip { get; private set; }
        public string Pesel { get; private set; }
        public string Passport { get; private set; }
        public bool PUEProfile { get; private set; }
        public bool? Exists { get; private set; }
        public bool? DontSendInformation { get; private set; }

        public ZusPayerDto(docTypeRef_Platnik_Ubezpieczonego payer)
        {
            Name = payer.Nazwa;
            GivenName = payer.Imie;
            FamilyName = payer.Nazwisko;
            Nip = payer.NIP;
            Pesel = payer.Pesel;
            Passport = payer.SeriaNumerPaszportu;
            PUEProfile = payer.ProfilPUE;
            // The proxy value is trusted only when its Specified flag is set; otherwise Exists is
            // null rather than false.
            Exists = payer.PlatnikIstniejeSpecified ? payer.PlatnikIstnieje : (bool?)null;
        }

        /// <summary>
        /// Leaves GivenName, FamilyName and Exists null and PUEProfile false; DontSendInformation
        /// is set only by this constructor.
        /// </summary>
        public ZusPayerDto(string name, string nip, string pesel = null, string passport = null, bool? dontSendInfo = null)
        {
            Name = name;
            Nip = nip;
            Pesel = pesel;
            Passport = passport;
            DontSendInformation = dontSendInfo;
        }
    }
}
