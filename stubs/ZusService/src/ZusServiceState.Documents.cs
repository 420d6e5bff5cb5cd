// Stand-in for the insurer's e-ZLA SOAP service: series and numbers, document ids, validating,
// sending and cancelling ZLA documents, their receipts (UPP), lists and details.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using FENLEVIA.Signature.XadesBes;
using static ZusService.Xml;

namespace ZusService
{
    public partial class ZusServiceState
    {
        #region Series, numbers and ids

        private string Reserve(Session session, string originalId = null, string copyId = null)
        {
            var seriesNumber = "ZA" + ++_lastNumber;
            _reservations[seriesNumber] = new Reservation { Npwz = session.Npwz, OriginalId = originalId, CopyId = copyId };
            return seriesNumber;
        }

        private static int Count(string value, int max)
            => int.TryParse(value, out var count) && count >= 0 && count <= max ? count : throw new ZusFault(NotAllowed, "Liczba musi być z przedziału 0-" + max);

        private IEnumerable<object> DocumentIds(XElement request, Session session)
        {
            var ids = Enumerable.Range(0, Count(request.V("IloscIdentyfikatorow"), 7)).Select(_ => (++_lastDocumentId).ToString()).ToList();
            _documentIds.UnionWith(ids);
            return new object[] { ids.Select(id => new XElement("IdDokumentu", id)), Result() };
        }

        /// <summary>
        /// One series and number for each original and copy pair of ids this service handed out.
        /// </summary>
        private IEnumerable<object> SeriesNumbersForDocuments(XElement request, Session session)
        {
            var packets = request.Child("in").Children("KolekcjaPaczekDokumentowZla").Select(p =>
            {
                var originalId = p.V("Oryginal", "idDokumentu");
                var copyId = p.V("Kopia", "idDokumentu");
                if (new[] { originalId, copyId }.Any(id => id != null && !_documentIds.Contains(id)) || originalId == null && copyId == null)
                    throw new ZusFault(NotAllowed, "Nieznany identyfikator dokumentu");
                return new XElement("KolekcjaPaczekDokumentowZla", p.Child("Oryginal"), p.Child("Kopia"), new XElement("SeriaNumer", Reserve(session, originalId, copyId)));
            }).ToList();
            return new[] { new XElement("out", packets, Result(), new XElement("idSesji", session.Id)) };
        }

        /// <summary>
        /// Writes a new series and number into the original and the copy of each pair whose data is
        /// complete and hands the pairs back.
        /// </summary>
        private IEnumerable<object> AttachSeriesNumbers(XElement request, Session session)
        {
            var pairs = request.Children("ParaDokumentow").ToList();
            var errors = pairs.SelectMany(p => new[] { p.Child("Oryginal"), p.Child("Kopia") }).Where(d => d != null)
                .SelectMany(d => ZlaErrors(d, Zla(d, out _), session)).ToList();
            if (!errors.Any())
            {
                foreach (var pair in pairs)
                {
                    var seriesNumber = Reserve(session);
                    foreach (var document in new[] { pair.Child("Oryginal"), pair.Child("Kopia") }.Where(d => d != null))
                    {
                        var zla = Zla(document, out var kedu);
                        var identifier = zla.Child("I") ?? new XElement(zla.Name.Namespace + "I");
                        if (identifier.Parent == null)
                            zla.AddFirst(identifier);
                        var number = identifier.Child("p1");
                        if (number == null)
                            identifier.AddFirst(number = new XElement(zla.Name.Namespace + "p1"));
                        number.RemoveNodes();
                        number.Add(new XElement(zla.Name.Namespace + "p1", seriesNumber.Substring(0, 2)), new XElement(zla.Name.Namespace + "p2", seriesNumber.Substring(2)));
                        SetContent(document, kedu.ToString(SaveOptions.DisableFormatting));
                    }
                }
            }
            return new object[] { ValidationResult(errors), pairs, Result() };
        }

        #endregion

        #region Validating and sending

        private static string Content(XElement document) => document.Child("KEDU")?.Child("KEDU")?.Value;

        private static void SetContent(XElement document, string content)
            => document.Child("KEDU").Child("KEDU").ReplaceNodes(new XCData(content));

        /// <summary>
        /// The ZLA or AZLA element of a sent document, null when the content is no KEDU.
        /// </summary>
        private static XElement Zla(XElement document, out XDocument kedu)
        {
            try
            {
                kedu = XDocument.Parse(Content(document) ?? string.Empty, LoadOptions.PreserveWhitespace);
            }
            catch (XmlException)
            {
                kedu = null;
                return null;
            }
            return kedu.Root.Elements().FirstOrDefault(e => e.Name.LocalName == "ZUSZLA" || e.Name.LocalName == "ZUSAZLA");
        }

        private static XElement Error(XElement document, string code, string description, string site)
            => new XElement("BladWalidacji", new XElement("NrRef", (string)document.Attribute("NrRef")), new XElement("Rodzaj", "BLAD"),
                new XElement("KodBledu", code), new XElement("OpisBledu", description), E("Lokalizacja", site));

        private static XElement ValidationResult(List<XElement> errors)
            => new XElement("RezultatWalidacji", new XElement("Rezultat", errors.Any() ? "NEGATYWNY" : "POZYTYWNY"), errors);

        /// <summary>
        /// The required data of a ZLA: the patient, the leave period and the logged-in physician.
        /// </summary>
        private static IEnumerable<XElement> ZlaErrors(XElement document, XElement zla, Session session)
        {
            if (zla == null || zla.Name.LocalName != "ZUSZLA")
            {
                yield return Error(document, "KEDU", "Dokument nie jest zaświadczeniem ZLA", null);
                yield break;
            }
            if (zla.V("II", "p1") == null && zla.V("II", "p5") == null)
                yield return Error(document, "UB_ID", "Brak numeru PESEL lub paszportu ubezpieczonego", "II/p1");
            if (zla.V("II", "p2") == null || zla.V("II", "p3") == null)
                yield return Error(document, "UB_NAZWA", "Brak imienia lub nazwiska ubezpieczonego", "II/p2");
            var from = ZlaRecord.Date(zla.V("IV", "p1", "p1"));
            var to = ZlaRecord.Date(zla.V("IV", "p1", "p2"));
            if (from == null || to == null || from > to)
                yield return Error(document, "OKRES", "Nieprawidłowy okres niezdolności do pracy", "IV/p1");
            if (zla.V("VII", "p1") != session.Npwz)
                yield return Error(document, "LEKARZ", "Zaświadczenie wystawia inny lekarz niż zalogowany", "VII/p1");
        }

        /// <summary>
        /// Checks each document: its signature by the logged-in physician, an id this service handed
        /// out, and for a ZLA its reserved, unused series and number and required data; for an AZLA an
        /// issued, not yet cancelled ZLA of the same physician and a known reason.
        /// </summary>
        private List<XElement> Validate(IEnumerable<XElement> documents, Session session)
        {
            var errors = new List<XElement>();
            foreach (var document in documents)
            {
                var content = Content(document);
                var zla = Zla(document, out var kedu);
                if (zla == null)
                {
                    errors.Add(Error(document, "KEDU", "Dokument nie jest poprawnym dokumentem KEDU", null));
                    continue;
                }
                if (!new XadesBesXmlCertificateSignatureValidator().VerifyXml(content, false) || Signer(kedu)?.Thumbprint != session.Thumbprint)
                    errors.Add(Error(document, "PODPIS", "Dokument nie jest podpisany certyfikatem zalogowanego lekarza", "Signature"));
                if (!_documentIds.Contains((string)zla.Attribute("id_dokumentu") ?? string.Empty))
                    errors.Add(Error(document, "ID", "Identyfikator dokumentu nie został wydany przez usługę", "id_dokumentu"));

                switch (zla.Name.LocalName)
                {
                    case "ZUSZLA":
                        errors.AddRange(ZlaErrors(document, zla, session));
                        var seriesNumber = zla.V("I", "p1", "p1") + zla.V("I", "p1", "p2");
                        var isCopy = zla.V("I", "p2") == "KOPIA";
                        var boundId = _reservations.TryGetValue(seriesNumber, out var reservation) ? (isCopy ? reservation.CopyId : reservation.OriginalId) : null;
                        if (reservation == null || reservation.Npwz != session.Npwz
                            || (boundId != null && boundId != (string)zla.Attribute("id_dokumentu")))
                            errors.Add(Error(document, "SERIA_NUMER", "Seria i numer nie zostały zarezerwowane dla tego dokumentu", "I/p1"));
                        else if (_records.Any(z => z.Series + z.Number == seriesNumber && (isCopy ? z.Copy : z.Original) != null))
                            errors.Add(Error(document, "SERIA_NUMER", "Seria i numer zostały już wykorzystane", "I/p1"));
                        break;
                    default:
                        if (!CanCancel(Find(zla.Child("II").Child("p1"), "p1", "p2"), session))
                            errors.Add(Error(document, "ANULOWANIE", "Zaświadczenia nie można anulować", "II/p1"));
                        if (!_registry.CancellationReasons.Any(r => (string)r.Attribute("Kod") == zla.V("II", "p2", "p1")))
                            errors.Add(Error(document, "PRZYCZYNA", "Nieznana przyczyna anulowania", "II/p2"));
                        break;
                }
            }
            return errors;
        }

        private IEnumerable<object> ValidateDocuments(XElement request, Session session)
        {
            var documents = request.Child("ListaDokumentow").Children("Dokument").Concat(request.Children("Dokument"));
            return new object[] { Result(), ValidationResult(Validate(documents, session)) };
        }

        /// <summary>
        /// Stores a batch that passes validation as a whole: ZLAs are issued, AZLAs cancel their ZLA;
        /// each document gets its receipt (UPP).
        /// </summary>
        private IEnumerable<object> SendDocuments(XElement request, Session session)
        {
            var documents = request.Children("Dokument").ToList();
            if (!documents.Any())
                throw new ZusFault(NotAllowed, "Brak dokumentów do wysłania");
            var errors = Validate(documents, session);
            if (errors.Any())
                return new object[] { Result(), ValidationResult(errors) };

            _lastBatch++;
            var results = documents.Select(document => new XElement("RezultatWysylki",
                new XElement("NrRef", (string)document.Attribute("NrRef")),
                new XElement("Wynik", "POZYTYWNY"),
                new XElement("UtworzoneUPP", new XElement("UPP", Store(document))))).ToList();
            return new object[] { Result(), ValidationResult(errors), results };
        }

        private string Store(XElement document)
        {
            var zla = Zla(document, out _);
            string kind;
            ZlaRecord record;
            if (zla.Name.LocalName == "ZUSZLA")
            {
                var seriesNumber = zla.V("I", "p1", "p1") + zla.V("I", "p1", "p2");
                record = _records.FirstOrDefault(z => z.Series + z.Number == seriesNumber);
                if (record == null)
                    _records.Add(record = new ZlaRecord { Batch = _lastBatch });
                kind = zla.V("I", "p2") == "KOPIA" ? "KOPIA_ZLA" : "ZLA";
                if (kind == "ZLA") record.Original = zla; else record.Copy = zla;
            }
            else
            {
                record = Find(zla.Child("II").Child("p1"), "p1", "p2");
                record.Status = ZlaRecord.Cancelled;
                record.CancellationReason = zla.V("II", "p2", "p1");
                kind = "AZLA";
            }

            string digest;
            using (var sha = SHA256.Create())
                digest = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(Content(document))));
            var upp = new XElement("UPP",
                new XElement("NrRef", (string)document.Attribute("NrRef")),
                new XElement("RodzajDokumentu", kind),
                new XElement("SeriaNumer", record.Series + record.Number),
                new XElement("IdDokumentu", (string)zla.Attribute("id_dokumentu")),
                new XElement("DataPrzyjecia", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local)),
                new XElement("SkrotDokumentu", new XAttribute("Algorytm", "SHA-256"), digest)).ToString(SaveOptions.DisableFormatting);
            record.Upps[kind] = upp;
            return upp;
        }

        private IEnumerable<object> Upp(XElement request, Session session)
        {
            var record = Find(request.Child("SeriaNumerZla")) ?? throw new ZusFault(NotFound, "Nie znaleziono zaświadczenia");
            if (!record.Upps.TryGetValue(request.V("RodzajDokumentu") ?? string.Empty, out var upp))
                throw new ZusFault(NotFound, "Nie znaleziono UPP dla dokumentu");
            return new object[] { Result(), new XElement("UPP", new XElement("UPP", upp)) };
        }

        #endregion

        #region Cancelling

        private ZlaRecord Find(XElement id, string series = "Seria", string number = "Numer")
            => _records.FirstOrDefault(z => z.Is(id.V(series), id.V(number)));

        private static bool CanCancel(ZlaRecord zla, Session session)
            => zla != null && zla.Npwz == session.Npwz && zla.Status != ZlaRecord.Cancelled;

        private IEnumerable<object> CancellationPossibilities(XElement request, Session session)
            => new object[] { Result(), request.Children("SeriaNumerZla").Select(id => new XElement("MozliwoscAnulowania",
                new XElement("SeriaNumerZla", id.Elements()), new XElement("DopuszczalnaAkcja", Bool(CanCancel(Find(id), session))))).ToList() };

        /// <summary>
        /// Tells the insured person and each payer of the cancelled ZLAs; a ZLA not cancelled is not
        /// told about.
        /// </summary>
        private IEnumerable<object> NotifyCancellation(XElement request, Session session)
        {
            var zlas = request.Child("DaneNotyfikacji").Children("SeriaNumerZla")
                .Select(id => Find(id) ?? throw new ZusFault(NotFound, "Nie znaleziono zaświadczenia " + id.V("Seria") + id.V("Numer"))).ToList();
            var payers = zlas.Select(z =>
            {
                var fields = z.Fields();
                var type = fields["TypIdentyfikatoraPlatnika"];
                return new XElement("PlatnikStatusWysylki",
                    E("Nip", type == "1" ? fields["IdentyfikatorPlatnika"] : null),
                    E("Pesel", type == "2" ? fields["IdentyfikatorPlatnika"] : null),
                    E("Paszport", type == "3" ? fields["IdentyfikatorPlatnika"] : null),
                    new XElement("PlatnikStatusWysylki", z.Status == ZlaRecord.Cancelled ? "WYSLANO" : "NIE_WYSLANO"));
            }).ToList();
            var insured = zlas.Any() && zlas.All(z => z.Status == ZlaRecord.Cancelled) ? "WYSLANO" : "NIE_WYSLANO";
            return new object[] { Result(), new XElement("UbezpieczonyStatusWysylki", insured), payers };
        }

        #endregion

        #region Lists and details

        private IEnumerable<ZlaRecord> PhysicianZlas(XElement request, Session session)
            => _records.Where(z => z.Npwz == session.Npwz && (request.V("NipPlacowki") == null || z.Fields()["PwdlNip"] == request.V("NipPlacowki")));

        private IEnumerable<object> ZlaList(XElement request, IEnumerable<ZlaRecord> zlas)
        {
            var page = Query(zlas.Where(z => z.Original != null), z => z.Fields(), request, out var total);
            return new object[] { Result(), new XElement("LiczbaWszystkichRekordow", total), page.Select(z => Record("ZaswiadczenieLekarskie", z.Fields(), ZlaRecord.ListFields)) };
        }

        private XElement Details(string name, XElement request)
        {
            var zla = Find(request.Child("SeriaNumerZla")) ?? throw new ZusFault(NotFound, "Nie znaleziono zaświadczenia");
            return Record(name, zla.Fields(), ZlaRecord.DetailFields);
        }

        /// <summary>
        /// The ZLAs sent together with this one (a backward-dated ZLA and the current one), those that
        /// refer to it and the one it refers to.
        /// </summary>
        private IEnumerable<object> ConnectedZlas(XElement request, Session session)
        {
            var zla = Find(request.Child("Zla")) ?? throw new ZusFault(NotFound, "Nie znaleziono zaświadczenia");
            var connected = _records.Where(z => z != zla && (z.Batch == zla.Batch || z.ReferencedSeriesNumber == zla.Series + zla.Number || zla.ReferencedSeriesNumber == z.Series + z.Number))
                .Select(z => z.Fields()).Select(f => new XElement("PowiazaneZla",
                    E("Seria", f["SeriaZla"]), E("Numer", f["NumerZla"]), E("StatusPrzetwarzania", f["StatusZla"]), E("DataWystawienia", f["DataWystawieniaZla"]),
                    E("IdentyfikatorPlatnika", f["IdentyfikatorPlatnika"]), E("TypIdentyfikatoraPlatnika", f["TypIdentyfikatoraPlatnika"]))).ToList();
            return new object[] { Result(), connected, new XElement("LiczbaPowiazanychZla", connected.Count) };
        }

        /// <summary>
        /// Filters (all or any of the conditions), sorts (by each condition in turn) and pages
        /// (RekordyOd counts from 0) the items by their fields named after the columns.
        /// </summary>
        private static List<T> Query<T>(IEnumerable<T> items, Func<T, IDictionary<string, string>> fields, XElement request, out long total)
        {
            var filtering = request.Child("Filtrowanie");
            var conditions = filtering.Children("WarunekFiltrowania").ToList();
            var any = filtering.V("LogiczneZlaczenieWarunkow") == "OR";
            var list = items.Where(i =>
            {
                var f = fields(i);
                var matches = conditions.Select(c => Matches(Field(f, c.V("Kolumna")), c.V("Operator"), c.V("Wartosc")));
                return conditions.Count == 0 || (any ? matches.Any(m => m) : matches.All(m => m));
            }).ToList();

            IOrderedEnumerable<T> sorted = null;
            foreach (var sorting in request.Child("Sortowanie").Children("WarunekSortowania"))
            {
                var column = sorting.V("Kolumna");
                var descending = sorting.V("Kierunek") == "DESC";
                Func<T, string> key = i => Field(fields(i), column);
                sorted = sorted == null
                    ? (descending ? list.OrderByDescending(key, ValueComparer.Instance) : list.OrderBy(key, ValueComparer.Instance))
                    : (descending ? sorted.ThenByDescending(key, ValueComparer.Instance) : sorted.ThenBy(key, ValueComparer.Instance));
            }

            total = list.Count;
            var from = long.TryParse(request.V("Stronicowanie", "RekordyOd"), out var f0) ? f0 : 0;
            var count = long.TryParse(request.V("Stronicowanie", "LiczbaRekordow"), out var c0) && c0 > 0 ? c0 : total;
            return (sorted ?? (IEnumerable<T>)list).Skip((int)from).Take((int)count).ToList();
        }

        private static string Field(IDictionary<string, string> fields, string column)
            => column != null && fields.TryGetValue(column, out var value) ? value : null;

        private static bool Matches(string value, string op, string expected)
        {
            var compared = ValueComparer.Instance.Compare(value, expected);
            switch (op)
            {
                case "isEmpty": return string.IsNullOrEmpty(value);
                case "isNotEmpty": return !string.IsNullOrEmpty(value);
                case "lessThan": return value != null && compared < 0;
                case "lessThanOrEqualTo": return value != null && compared <= 0;
                case "largerThan": return value != null && compared > 0;
                case "largerThanOrEqualTo": return value != null && compared >= 0;
                case "contains": return value != null && value.IndexOf(expected ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0;
                case "startsWith": return value != null && value.StartsWith(expected ?? string.Empty, StringComparison.OrdinalIgnoreCase);
                default: return compared == 0;
            }
        }

        /// <summary>
        /// Numbers compare as numbers, everything else (dates are yyyy-MM-dd) as text, case ignored.
        /// </summary>
        private class ValueComparer : IComparer<string>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(string x, string y)
                => decimal.TryParse(x, NumberStyles.Number, CultureInfo.InvariantCulture, out var a) && decimal.TryParse(y, NumberStyles.Number, CultureInfo.InvariantCulture, out var b)
                    ? a.CompareTo(b)
                    : string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
