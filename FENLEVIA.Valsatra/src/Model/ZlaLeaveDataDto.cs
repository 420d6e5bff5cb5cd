/*
 * Converts a generated docTypeRef_ZaswiadczenieLekarskie into leave data (periods, hospital days,
 * caretaker and ICD-10 code), and a docTypeRef_Platnik into ZlaPayerDto. Both types can also be
 * built from values directly. A null proxy is tolerated, and every field then falls back to null.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Model
{
    public class ZlaLeaveDataDto
    {
        public ZusDatePeriod LeavePeriod { get; private set; }
        public ZusDatePeriod HospitalizationPeriod { get; private set; }
        public int? DaysInHospital { get; private set; }
        public ZlaCaretakerDto Caretaker { get; private set; }
        public string Icd10Code { get; private set; }

        public ZlaLeaveDataDto(docTypeRef_ZaswiadczenieLekarskie zla)
        {
            // A period is built only when its start string is non-empty. The end string is passed
            // to ZusDatePeriod as is, even when it is null or empty.
            LeavePeriod = string.IsNullOrEmpty(zla?.NiezdolnoscDoPracyOd)
                ? null
                : new ZusDatePeriod(zla?.NiezdolnoscDoPracyOd, zla?.NiezdolnoscDoPracyDo);

            HospitalizationPeriod = string.IsNullOrEmpty(zla?.PobytWSzpitaluOd)
                ? null
                : new ZusDatePeriod(zla?.PobytWSzpitaluOd, zla?.PobytWSzpitaluDo);

            // Non-blank text is parsed with int.Parse under the current culture, so "12" gives 12
            // while non-numeric text throws FormatException. Blank or missing text gives null.
            DaysInHospital = string.IsNullOrWhiteSpace(zla?.LiczbaDniPobytuWSzpitalu) ? (int?)null : int.Parse(zla.LiczbaDniPobytuWSzpitalu);

            // A caretaker exists only when KodPokrewienstwaSpecified is true, and the birth date
            // string goes to ZusDate as given.
            Caretaker = zla?.KodPokrewienstwaSpecified == true
                ? new ZlaCaretakerDto(zla.KodPokrewienstwa.ToLocalApi(), zla?.DataUrodzeniaOsobySpokrewnionej)
                : null;

            Icd10Code = zla?.StatystycznyNumerChoroby;
        }

        public ZlaLeaveDataDto(
            ZusDatePeriod leavePeriod,
            ZusDatePeriod hospitalizationPeriod,
            int? daysInHospital,
            ZlaCaretakerDto caretaker,
            string icd10Code)
        {
            LeavePeriod = leavePeriod;
            HospitalizationPeriod = hospitalizationPeriod;
            DaysInHospital = daysInHospital;
            Caretaker = caretaker;
            Icd10Code = icd10Code;
        }
    }

    public class ZlaPayerDto
    {
        public string Name { get; private set; }
        public string GivenName { get; private set; }
        public string FamilyName { get; private set; }
        public bool? Exists { get; private set; }


        public ZlaPayerDto(string name, string givenName, string familyName, bool? exists)
        {
            Name = name;
            GivenName = givenName;
            FamilyName = familyName;
            Exists = exists;
        }

        public ZlaPayerDto(GeneratedProxies._2019_09_20.docTypeRef_Platnik payer)
            : this(payer?.Nazwa, payer?.Imie, payer?.Nazwisko, payer?.PlatnikIstniejeSpecified == true ? payer.PlatnikIstnieje : (bool?)null)
        {
        }
    }
}
