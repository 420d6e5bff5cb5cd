// Stand-in for the insurer's e-ZLA SOAP service (zus_channel_zla_Binder): the operations the
// program's ZLA library calls, answered from the request, the registry data file and what was sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Linq;
using FENLEVIA.Signature.XadesBes;
using static ZusService.Xml;

namespace ZusService
{
    public partial class ZusServiceState
    {
        public const string Ok = "0";
        public const string InvalidSession = "101";
        public const string LoginRefused = "102";
        public const string NotFound = "103";
        public const string NotAllowed = "104";

        private static readonly TimeSpan SessionTimeout = TimeSpan.FromMinutes(30);

        private class Session
        {
            public string Id;
            public XElement Physician;
            public string Thumbprint;
            public DateTime LastUsed;
            public string Npwz => (string)Physician.Attribute("NumerPrawaWykonywaniaZawodu");
        }

        private class Reservation
        {
            public string Npwz;
            public string OriginalId;
            public string CopyId;
        }

        private class ZusFault : Exception
        {
            public string Code { get; }
            public ZusFault(string code, string message) : base(message) { Code = code; }
        }

        private readonly ZusRegistry _registry;
        private readonly object _lock = new object();
        private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
        private readonly HashSet<string> _statements = new HashSet<string>();
        private readonly HashSet<string> _documentIds = new HashSet<string>();
        private readonly Dictionary<string, Reservation> _reservations = new Dictionary<string, Reservation>();
        private readonly List<ZlaRecord> _records = new List<ZlaRecord>();
        private readonly Dictionary<string, Func<XElement, Session, IEnumerable<object>>> _operations;
        private long _lastDocumentId = 1000;
        private long _lastNumber = 10000000;
        private long _lastBatch;

        public ZusServiceState(ZusRegistry registry)
        {
            _registry = registry;
            _operations = new Dictionary<string, Func<XElement, Session, IEnumerable<object>>>
            {
                ["usunSesje"] = (r, s) => { _sessions.Remove(s.Id); return new[] { Result() }; },
                ["pobierzUprawnieniaNaDzien"] = Permissions,
                ["sprawdzMozliwoscAnulowania"] = CancellationPossibilities,
                ["pobierzDaneLekarza"] = (r, s) => new object[] { s.Physician.Wire("DaneLekarza"), Result() },
                ["pobierzMiejsceWykonywaniaZawodu"] = (r, s) => new object[] { Result(), s.Physician.Elements("MiejsceWykonywaniaZawodu").Select(w => w.Wire("MiejsceWykonywaniaZawodu")) },
                ["pobierzDaneUbezpieczonego"] = (r, s) => new object[] { Insured(r)?.Wire("DaneUbezpieczonego", "CzlonekRodziny", "Platnik"), Result() },
                ["pobierzCzlonkowRodzinyUbezpieczonego"] = (r, s) => new object[] { Result(), Insured(r)?.Elements("CzlonekRodziny").Select(f => f.Wire("CzlonekRodzinyUbezpieczonego")) },
                ["pobierzPlatnikowUbezpieczonego"] = InsuredPayers,
                ["pobierzLiterowyKodChoroby"] = LetterCodes,
                ["pobierzKodChoroby"] = DiseaseCodes,
                ["pobierzSlownikPrzyczynAnulowania"] = (r, s) => new object[] { _registry.CancellationReasons.Select(c => c.Wire("Przyczyna")), Result() },
                ["pobierzIdentyfikatorDokumentu"] = DocumentIds,
                ["pobierzSeriaNumerZla"] = SeriesNumbersForDocuments,
                ["nadajSeriaNumerZla"] = AttachSeriesNumbers,
                ["walidujDokumenty"] = ValidateDocuments,
                ["wyslijDokumenty"] = SendDocuments,
                ["pobierzUppDlaDokumentu"] = Upp,
                ["notyfikujAnulowanieZla"] = NotifyCancellation,
                ["pobierzListeBiezacychZlaLekarza"] = (r, s) => ZlaList(r, PhysicianZlas(r, s)),
                ["pobierzListePrzetworzonychZlaLekarza"] = (r, s) => ZlaList(r, PhysicianZlas(r, s)),
                ["pobierzListeZlaUbezpieczonego"] = (r, s) => ZlaList(r, _records.Where(z => IsPerson(r.Child("Ubezpieczony"), z.Pesel, z.Passport))),
                ["pobierzSzczegolyZlaBiezace"] = (r, s) => new object[] { Result(), Details("ZaswiadczenieBiezaceSzczegoly", r) },
                ["pobierzSzczegolyZlaPrzetworzone"] = (r, s) => new object[] { Result(), Details("ZaswiadczeniePrzetworzoneSzczegoly", r) },
                ["pobierzListePowiazanychZla"] = ConnectedZlas,
            };
        }

        /// <summary>
        /// The response parts for one request body element. Every operation but the statement and the
        /// login needs an open session; a refusal is answered in the operation's result.
        /// </summary>
        public IEnumerable<object> Invoke(XElement request)
        {
            var name = request.Name.LocalName;
            lock (_lock)
            {
                if (name == "pobierzOswiadczenie")
                    return Statement();
                if (name == "zalogujPodpisem")
                    return Login(request);
                if (!_operations.TryGetValue(name, out var operation))
                    throw new NotSupportedException("The stand-in does not offer " + name);

                var inner = name == "pobierzSeriaNumerZla" ? request.Child("in") : request;
                try
                {
                    // Built here, so that the answer is read from the state under the lock.
                    return new XElement("Response", operation(request, FindSession(inner.V("IdSesji") ?? inner.V("idSesji")))).Elements().ToList();
                }
                catch (ZusFault fault)
                {
                    var result = Result(fault.Code, fault.Message);
                    return name == "pobierzSeriaNumerZla" ? new object[] { new XElement("out", result) } : new object[] { result };
                }
            }
        }

        private static XElement Result(string code = Ok, string description = "OK")
            => new XElement("Rezultat", new XElement("Kod", code), new XElement("Opis", description));

        private static string Bool(bool value) => value ? "true" : "false";

        #region Session

        private IEnumerable<object> Statement()
        {
            var nonce = Guid.NewGuid().ToString("N");
            _statements.Add(nonce);
            var statement = new XElement("Oswiadczenie",
                new XElement("Tresc", "Oświadczam, że uwierzytelniam się w usłudze e-ZLA podpisem elektronicznym."),
                new XElement("Data", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local)),
                new XElement("Identyfikator", nonce));
            return new[] { new XElement("Oswiadczenie", statement.ToString(SaveOptions.DisableFormatting)) };
        }

        /// <summary>
        /// Opens a session for a statement this service handed out (each only once), whose XAdES
        /// signature holds, signed with the certificate of a physician in the registry.
        /// </summary>
        private IEnumerable<object> Login(XElement request)
        {
            var signed = request.Child("PodpisaneOswiadczenie")?.Value;
            XDocument statement;
            try
            {
                statement = XDocument.Parse(signed ?? string.Empty);
                if (!new XadesBesXmlCertificateSignatureValidator().VerifyXml(signed, false))
                    return new[] { Result(LoginRefused, "Podpis oświadczenia jest nieprawidłowy") };
            }
            catch (XmlException)
            {
                return new[] { Result(LoginRefused, "Oświadczenie nie jest poprawnym dokumentem XML") };
            }

            if (!_statements.Remove(statement.Root.V("Identyfikator") ?? string.Empty))
                return new[] { Result(LoginRefused, "Oświadczenie nie zostało wydane przez usługę lub zostało już użyte") };

            var certificate = Signer(statement);
            var physician = _registry.FindPhysician(certificate);
            if (physician == null)
                return new[] { Result(LoginRefused, "Certyfikat nie należy do lekarza zarejestrowanego w usłudze") };

            var session = new Session { Id = Guid.NewGuid().ToString("N"), Physician = physician, Thumbprint = certificate.Thumbprint, LastUsed = DateTime.UtcNow };
            _sessions[session.Id] = session;
            return new[] { new XElement("IdSesji", session.Id), Result() };
        }

        private static X509Certificate2 Signer(XDocument signed)
        {
            var encoded = signed.Descendants().FirstOrDefault(e => e.Name.LocalName == "X509Certificate")?.Value;
            return encoded == null ? null : new X509Certificate2(Convert.FromBase64String(encoded));
        }

        private Session FindSession(string id)
        {
            if (id == null || !_sessions.TryGetValue(id, out var session) || DateTime.UtcNow - session.LastUsed > SessionTimeout)
            {
                if (id != null)
                    _sessions.Remove(id);
                throw new ZusFault(InvalidSession, "Sesja nie istnieje lub wygasła");
            }
            session.LastUsed = DateTime.UtcNow;
            return session;
        }

        private IEnumerable<object> Permissions(XElement request, Session session)
        {
            var day = ZlaRecord.Date(request.V("Data")) ?? DateTime.Today;
            var status = session.Physician.Element("StatusLekarza");
            var since = ZlaRecord.Date((string)status?.Attribute("DataWydaniaDecyzji")) ?? DateTime.MinValue;
            var canIssue = (string)status?.Attribute("Status") == "A" && day >= since;
            return new[] { Result(), new XElement("MozliwoscWystawianiaZaswiadczenia", Bool(canIssue)) };
        }

        #endregion

        #region Registry

        private XElement Insured(XElement request)
        {
            var person = request.Child("Ubezpieczony");
            return _registry.FindInsured(person.V("Pesel"), person.V("SeriaNumerPaszportu"));
        }

        private static bool IsPerson(XElement person, string pesel, string passport)
            => (pesel != null && person.V("Pesel") == pesel) || (passport != null && person.V("SeriaNumerPaszportu") == passport);

        private IEnumerable<object> InsuredPayers(XElement request, Session session)
        {
            var payers = Insured(request)?.Elements("Platnik")
                .Select(p => _registry.FindPayer((string)p.Attribute("NIP"), (string)p.Attribute("Pesel"), (string)p.Attribute("SeriaNumerPaszportu")))
                .Where(p => p != null)
                .Select(p =>
                {
                    var payer = p.Wire("Platnik");
                    payer.Add(new XElement("PlatnikIstnieje", "true"));
                    return payer;
                });
            return new object[] { Result(), payers };
        }

        /// <summary>
        /// Code A: the same disease (ICD-10) ended a leave of the same person at most 60 days before
        /// this one starts. Code D: tuberculosis (A15-A19).
        /// </summary>
        private IEnumerable<object> LetterCodes(XElement request, Session session)
        {
            var start = ZlaRecord.Date(request.V("DataPoczatkuNiezdolnosci")) ?? throw new ZusFault(NotAllowed, "Nieprawidłowa data początku niezdolności");
            var icd10 = request.V("StatystycznyKodChoroby")?.ToUpperInvariant() ?? string.Empty;
            var person = request.Child("Ubezpieczony");
            var codeA = _records.Any(z => z.Status != ZlaRecord.Cancelled && IsPerson(person, z.Pesel, z.Passport)
                && string.Equals(z.Icd10, icd10, StringComparison.OrdinalIgnoreCase)
                && z.LeaveTo < start && (start - z.LeaveTo.Value).TotalDays <= 60);
            var codeD = icd10.Length >= 3 && string.CompareOrdinal(icd10.Substring(0, 3), "A15") >= 0 && string.CompareOrdinal(icd10.Substring(0, 3), "A19") <= 0;
            return new[] { Result(), new XElement("KodA", Bool(codeA)), new XElement("KodD", Bool(codeD)) };
        }

        private IEnumerable<object> DiseaseCodes(XElement request, Session session)
        {
            var codes = Query(_registry.Icd10Codes, c => new Dictionary<string, string>
            {
                ["StatystycznyKodChoroby"] = (string)c.Attribute("StatystycznyKodChoroby"),
                ["NazwaChoroby"] = (string)c.Attribute("Nazwa"),
            }, request, out var total);
            return new object[] { Result(), new XElement("LiczbaWszystkichRekordow", total), codes.Select(c => c.Wire("NumerStatystycznyChoroby")) };
        }

        #endregion
    }
}
