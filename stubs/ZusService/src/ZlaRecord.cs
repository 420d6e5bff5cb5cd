// Stand-in for the insurer's e-ZLA SOAP service: one stored sick-leave certificate (the original and
// the copy as sent, in the KED_ZLA form) and the fields its lists and details are answered from.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace ZusService
{
    public class ZlaRecord
    {
        public const string Issued = "WYSTAWIONE";
        public const string Cancelled = "ANULOWANE";

        public static readonly string[] ListFields =
        {
            "SeriaZla", "NumerZla", "StatusZla", "PeselUbezpieczonego", "PaszportUbezpieczonego", "ImieUbezpieczonego",
            "NazwiskoUbezpieczonego", "NiezdolnoscDoPracyOd", "NiezdolnoscDoPracyDo", "PobytWSzpitaluOd", "PobytWSzpitaluDo",
            "LiczbaDniPobytuWSzpitalu", "KodPokrewienstwa", "DataUrodzeniaOsobySpokrewnionej", "IdentyfikatorPlatnika",
            "TypIdentyfikatoraPlatnika", "StatystycznyNumerChoroby", "NpwzLekarza", "ImieLekarza", "NazwiskoLekarza", "DataWystawieniaZla"
        };

        public static readonly string[] DetailFields =
        {
            "PeselUbezpieczonego", "PaszportUbezpieczonego", "MiejsceUbezpieczenia", "ImieUbezpieczonego", "NazwiskoUbezpieczonego",
            "Ulica", "NrDomu", "NrLokalu", "KodPocztowy", "Miejscowosc", "DataUrodzeniaUbezpieczonego", "NiezdolnoscDoPracyOd",
            "NiezdolnoscDoPracyDo", "PobytWSzpitaluOd", "PobytWSzpitaluDo", "KodPokrewienstwa", "DataUrodzeniaOsobySpokrewnionej",
            "IdentyfikatorPlatnika", "TypIdentyfikatoraPlatnika", "StatystycznyNumerChoroby", "KodChorobyPierwszy", "KodChorobyDrugi",
            "KodChorobyTrzeci", "KodChorobyCzwarty", "WskazanieLekarskie", "PobytStacjonarnyZoz", "NpwzLekarza", "NazwiskoLekarza",
            "ImieLekarza", "PwdlNip", "PwdlNazwaSkrocona", "PwdlKodPocztowy", "PwdlMiejscowosc", "PwdlUlica", "PwdlNrDomu",
            "PwdlNrLokalu", "StatusZla", "DataWystawieniaZla", "SeriaZla", "NumerZla", "UzasadnienieZaswiadczeniaWstecznego",
            "UkryteDlaPlatnika", "KodPrzyczynyAnulowania"
        };

        public XElement Original { get; set; }
        public XElement Copy { get; set; }
        public string Status { get; set; } = Issued;
        public string CancellationReason { get; set; }
        public DateTime IssueDate { get; } = DateTime.Today;

        /// <summary>
        /// The sending it came with: a backward-dated ZLA and the current one are sent together.
        /// </summary>
        public long Batch { get; set; }

        /// <summary>
        /// The receipts by document kind (ZLA, KOPIA_ZLA, AZLA).
        /// </summary>
        public Dictionary<string, string> Upps { get; } = new Dictionary<string, string>();

        private XElement Document => Original ?? Copy;

        public string Series => Document.V("I", "p1", "p1");
        public string Number => Document.V("I", "p1", "p2");
        public string Pesel => Document.V("II", "p1");
        public string Passport => Document.V("II", "p5");
        public string Npwz => Document.V("VII", "p1");
        public string Icd10 => Document.V("IV", "p8");
        public string ReferencedSeriesNumber => Document.V("VIII", "p5", "p1") + Document.V("VIII", "p5", "p2");
        public DateTime? LeaveFrom => Date(Document.V("IV", "p1", "p1"));
        public DateTime? LeaveTo => Date(Document.V("IV", "p1", "p2"));

        public bool Is(string series, string number) => Series == series && Number == number;

        /// <summary>
        /// Every field of the lists and details under its element name.
        /// </summary>
        public Dictionary<string, string> Fields()
        {
            var d = Document;
            var hospitalFrom = Date(d.V("IV", "p2", "p1"));
            var hospitalTo = Date(d.V("IV", "p2", "p2"));
            return new Dictionary<string, string>
            {
                ["SeriaZla"] = Series,
                ["NumerZla"] = Number,
                ["StatusZla"] = Status,
                ["PeselUbezpieczonego"] = Pesel,
                ["PaszportUbezpieczonego"] = Passport,
                ["MiejsceUbezpieczenia"] = d.V("II", "p4"),
                ["ImieUbezpieczonego"] = d.V("II", "p2"),
                ["NazwiskoUbezpieczonego"] = d.V("II", "p3"),
                ["DataUrodzeniaUbezpieczonego"] = d.V("II", "p6"),
                ["KodPocztowy"] = d.V("III", "p1"),
                ["Miejscowosc"] = d.V("III", "p2"),
                ["Ulica"] = d.V("III", "p3"),
                ["NrDomu"] = d.V("III", "p4"),
                ["NrLokalu"] = d.V("III", "p5"),
                ["NiezdolnoscDoPracyOd"] = d.V("IV", "p1", "p1"),
                ["NiezdolnoscDoPracyDo"] = d.V("IV", "p1", "p2"),
                ["PobytWSzpitaluOd"] = d.V("IV", "p2", "p1"),
                ["PobytWSzpitaluDo"] = d.V("IV", "p2", "p2"),
                ["LiczbaDniPobytuWSzpitalu"] = hospitalFrom.HasValue && hospitalTo.HasValue ? ((hospitalTo.Value - hospitalFrom.Value).Days + 1).ToString() : null,
                ["WskazanieLekarskie"] = d.V("IV", "p3"),
                ["KodChorobyPierwszy"] = d.V("IV", "p4"),
                ["KodChorobyDrugi"] = d.V("IV", "p5"),
                ["KodChorobyTrzeci"] = d.V("IV", "p6"),
                ["KodChorobyCzwarty"] = d.V("IV", "p7"),
                ["StatystycznyNumerChoroby"] = Icd10,
                ["KodPokrewienstwa"] = d.V("IV", "p9", "p1"),
                ["DataUrodzeniaOsobySpokrewnionej"] = d.V("IV", "p9", "p2"),
                ["TypIdentyfikatoraPlatnika"] = d.V("V", "p1"),
                ["IdentyfikatorPlatnika"] = d.V("V", "p2"),
                ["PwdlNazwaSkrocona"] = d.V("VI", "p1"),
                ["PwdlKodPocztowy"] = d.V("VI", "p2"),
                ["PwdlMiejscowosc"] = d.V("VI", "p3"),
                ["PwdlUlica"] = d.V("VI", "p4"),
                ["PwdlNrDomu"] = d.V("VI", "p5"),
                ["PwdlNrLokalu"] = d.V("VI", "p6"),
                ["NpwzLekarza"] = Npwz,
                ["ImieLekarza"] = d.V("VII", "p2"),
                ["NazwiskoLekarza"] = d.V("VII", "p3"),
                ["UzasadnienieZaswiadczeniaWstecznego"] = d.V("VIII", "p3"),
                ["PobytStacjonarnyZoz"] = d.V("VIII", "p6"),
                ["UkryteDlaPlatnika"] = d.V("VIII", "p7"),
                ["PwdlNip"] = d.V("VIII", "p8"),
                ["DataWystawieniaZla"] = IssueDate.ToString("yyyy-MM-dd"),
                ["KodPrzyczynyAnulowania"] = CancellationReason,
                // Columns the lists filter and sort by that are no element of their own.
                ["SeriaNumerZla"] = Series + Number,
                ["IdentyfikatorUbezpieczonego"] = Pesel ?? Passport,
                ["TypIdentyfikatoraUbezpieczonego"] = Pesel != null ? "PESEL" : "SeriaNumerPaszportu",
                ["IdentyfikatorLekarza"] = Npwz,
                ["Status"] = Status,
            };
        }

        public static DateTime? Date(string value)
            => DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : (DateTime?)null;
    }
}
