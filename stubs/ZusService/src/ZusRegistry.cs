// Stand-in for the insurer's e-ZLA SOAP service: the registry data (physicians, insured persons with
// their families and payers, payers, ICD-10 codes, cancellation reasons) read from its data file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

namespace ZusService
{
    public class ZusRegistry
    {
        private readonly XElement _root;

        private ZusRegistry(XElement root)
        {
            _root = root;
        }

        public static ZusRegistry Load(string path) => new ZusRegistry(XElement.Load(path));

        public IEnumerable<XElement> Icd10Codes => _root.Elements("KodChoroby");
        public IEnumerable<XElement> CancellationReasons => _root.Elements("PrzyczynaAnulowania");

        /// <summary>
        /// The physician the certificate names: its common name is the physician's given and family
        /// name, or its subject holds the physician's PESEL.
        /// </summary>
        public XElement FindPhysician(X509Certificate2 certificate)
        {
            var commonName = certificate.GetNameInfo(X509NameType.SimpleName, false)?.Trim();
            return _root.Elements("Lekarz").FirstOrDefault(p =>
                string.Equals((string)p.Attribute("Imie") + " " + (string)p.Attribute("Nazwisko"), commonName, StringComparison.OrdinalIgnoreCase)
                || certificate.Subject.Contains((string)p.Attribute("Pesel")));
        }

        public XElement FindInsured(string pesel, string passport)
            => _root.Elements("Ubezpieczony").FirstOrDefault(u =>
                (pesel != null && (string)u.Attribute("Pesel") == pesel)
                || (passport != null && (string)u.Attribute("SeriaNumerPaszportu") == passport));

        public XElement FindPayer(string nip, string pesel, string passport)
            => _root.Elements("Platnik").FirstOrDefault(p =>
                (nip != null && (string)p.Attribute("NIP") == nip)
                || (pesel != null && (string)p.Attribute("Pesel") == pesel)
                || (passport != null && (string)p.Attribute("SeriaNumerPaszportu") == passport));

    }
}
