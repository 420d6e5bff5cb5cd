/*
 * Checks a leave document (KedZla), or an original-and-copy pair of them, against a fixed set of
 * field rules and reports each rule that fails. ValidateZla and ValidatePair reject null input.
 * They then read a lazy iterator that runs the private checks in a fixed order and yields one
 * ZlaValidationEntry for each check that returns false. Most checks return true when their rule
 * does not apply or their data is missing, so absence is reported only by the dedicated presence
 * checks. A result succeeds only when no entry was produced.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace FENLEVIA.Valsatra.Validators
{
    public class ZlaValidator
    {
        /// <summary>
        /// Day limits: ValidateDateFrom uses only MaxDaysAfter, while ValidateDatesSpan uses both
        /// as a window around the signature date.
        /// </summary>
        public const int MaxDaysBefore = 3;
        public const int MaxDaysAfter = 4;
        public ZlaValidationResult ValidateZla(KedZla zla)
        {
            if (zla == null)
            {
                throw new ArgumentNullException(nameof(zla));
            }
            // ToArray runs the iterator once, so the success flag and the stored entries come from
            // the same pass. Enumerating again would rerun every check, and some checks read
            // DateTime.Today.
            var entries = YieldEntries(zla).ToArray();

            return new ZlaValidationResult(entries.Length == 0, zla?.ToString(), entries);
        }
        public ZlaValidationResult ValidatePair(KedZlaPair zlaPair)
        {
            if (zlaPair == null)
            {
                throw new ArgumentNullException(nameof(zlaPair));
            }
            var entries = YieldEntries(zlaPair).ToArray();
            // The description is taken from the original only. It is null when Original is
            // missing, and the pair check still reports that case.
            return new ZlaValidationResult(entries.Length == 0, zlaPair?.Original?.ToString(), entries);
        }
        private IEnumerable<ZlaValidationEntry> YieldEntries(KedZlaPair zlaPair)
        {
            // Both kinds are tested together, so a missing original, a missing copy or two swapped
            // types all yield a single entry with an empty location id.
            if (zlaPair?.Original?.DocumentId?.Type != ZusZlaDocumentType.Original
                || zlaPair?.Copy?.DocumentId?.Type != ZusZlaDocumentType.Copy)
            {
                yield return new ZlaValidationEntry("Para zla powinna zawierać oryginał i kopię", "", "Oryginał / Kopia");
            }
            // Original entries come before copy entries. A null member yields nothing here because
            // the KedZla overload stops on null, so only the entry above reports it.
            foreach (var entry in YieldEntries(zlaPair.Original).Concat(YieldEntries(zlaPair.Copy)))
            {
                yield return entry;
            }
        }
        private IEnumerable<ZlaValidationEntry> YieldEntries(KedZla zla)
        {
            if (zla == null)
            {
                // Stopping here lets every check below dereference zla without a null test.
                yield break;
            }
            // Each entry from this document carries this symbol as its Site, which is how entries
            // from a pair are told apart by document.
            string shortenedZlaSymbol = zla?.DocumentId?.Type.ToValsatraString();
            // The checks are independent, so one bad field can produce several entries or none.
            // For example, a leave that starts after it ends fails ValidateDatesFormally while
            // ValidateDates still passes.
            if (!ValidatePatientId(zla))
            {
                yield return new ZlaValidationEntry("PESEL lub paszport i data urodzenia muszą zostać podane", "II/p1 v (II/p5 | II/p6)", shortenedZlaSymbol);
            }
            if (!ValidatePatientName(zla))
            {
                yield return new ZlaValidationEntry("Imię i nazwisko ubezpieczonego muszą zostać podane", "II/p2 | II/p3", shortenedZlaSymbol);
            }
            if (!ValidatePatientAddress(zla))
            {
                yield return new ZlaValidationEntry("Kod pocztowy i miejscowość muszą zostać podane", "III/p1 | III/p2", shortenedZlaSymbol);
            }
            if (!ValidateDates(zla))
            {
                yield return new ZlaValidationEntry("Daty niezdolności do pracy (od do) muszą zostać podane", "IV/p1/p1 | IV/p1/p2", shortenedZlaSymbol);
            }
            if (!ValidateDatesFormally(zla))
            {
                yield return new ZlaValidationEntry("Data niezdolności do pracy od musi być mniejsza lub równa dacie do", "IV/p1/p1 | IV/p1/p2", shortenedZlaSymbol);
            }
            if (!ValidateDateFrom(zla))
            {
                yield return new ZlaValidationEntry("Data niezdolności do pracy od musi przypadać nie później niż 4 dni w przód", "IV/p1/p1 | IV/p1/p2", shortenedZlaSymbol);
            }
            if (!ValidateCreationDate(zla))
            {
                yield return new ZlaValidationEntry("Data wystawienia dokumentu musi być datą dzisiejszą", "VIII/p1", shortenedZlaSymbol);
            }
            if (!ValidateHospitalizationDatesFormally(zla))
            {
                yield return new ZlaValidationEntry("Data pobytu w szpitalu od musi być mniejsza lub równa dacie do", "IV/p2/p1 | IV/p2/p2", shortenedZlaSymbol);
            }
            if (!ValidateHospitalizationDatesAgainsLeaveDates(zla))
            {
                yield return new ZlaValidationEntry("Data pobytu w szpitalu musi zawierać się w dacie niezdolności do pracy", "IV/p1/p1 | IV/p1/p2 | IV/p2/p1 | IV/p2/p2", shortenedZlaSymbol);
            }
            if (!ValidateSubjectNameAndNip(zla))
            {
                yield return new ZlaValidationEntry("Skrócona nazwa PWDL i NIP muszą zostać podane", "VI/p1 | VIII/p8", shortenedZlaSymbol);
            }
            if (!ValidateSubjectAddress(zla))
            {
                yield return new ZlaValidationEntry("Adres PWDL musi zostać podany (kod, miejscowość)", "VI/p2 | VI/p3", shortenedZlaSymbol);
            }
            if (!ValidateStationaryStayAgainstHospitalizationDates(zla))
            {
                yield return new ZlaValidationEntry("Dla pobytu w stacjonarnym ZOZie nie można podać dat hospitalizacji", "VIII/p1 | IV/p2", shortenedZlaSymbol);
            }
            if (!ValidatePayer(zla))
            {
                yield return new ZlaValidationEntry("Dla ubezpieczonych w ZUS należy podać identikator płatnika", "II/p4 | V", shortenedZlaSymbol);
            }
            if (!ValidateIcd10Code(zla))
            {
                yield return new ZlaValidationEntry("Należy podać kod statystyczny choroby (ICD-10)", "IV/p8", shortenedZlaSymbol);
            }
            if (!ValidateIcd10CodeRegex(zla))
            {
                yield return new ZlaValidationEntry("Kod statystyczny choroby (ICD-10) jest w nieprawidłowym formacie", "IV/p8", shortenedZlaSymbol);
            }
            if (!ValidateBackwardReasonExists(zla))
            {
                yield return new ZlaValidationEntry("Jeżeli zaświadczenie jest wsteczne, należy podać uzasadnienie", "VIII/p3", shortenedZlaSymbol);
            }
            if (!ValidateCaree(zla))
            {
                yield return new ZlaValidationEntry("Wystawiając zwolnienie na opiekę należy podać zarówno stopień pokrewieństwa, jak i datę urodzenia osoby pod opieką", "IV/p9/p1 | IV/p9/p2", shortenedZlaSymbol);
            }
            if (!ValidatePhysicianRecommendation(zla))
            {
                yield return new ZlaValidationEntry("Wskazania lekarskie muszą zostać podane", "IV/p3", shortenedZlaSymbol);
            }
        }

        /// <summary>
        /// Only presence is tested, so any non-null recommendation passes.
        /// </summary>
        private bool ValidatePhysicianRecommendation(KedZla zla)
        {
            return zla?.Leave?.Recommendation != null;
        }

        /// <summary>
        /// The hospitalization period must lie inside the leave period, compared by date only. With
        /// a leave from the 1st to the 10th, a stay from the 3rd to the 8th passes and one from the
        /// 9th to the 12th fails. If any of the four dates is missing, the rule is skipped.
        /// </summary>
        private bool ValidateHospitalizationDatesAgainsLeaveDates(KedZla zla)
        {
            if (zla?.Leave?.LeavePeriod?.From == null || zla?.Leave?.LeavePeriod?.To == null)
            {
                return true;
            }
            if (zla?.Leave?.HospitalizationPeriod?.From == null || zla?.Leave?.HospitalizationPeriod?.To == null)
            {
                return true;
            }
            return zla.Leave.LeavePeriod.From.Date <= zla.Leave.HospitalizationPeriod.From.Date
                && zla.Leave.LeavePeriod.To.Date >= zla.Leave.HospitalizationPeriod.To.Date;
        }

        /// <summary>
        /// Missing dates pass here because ValidateDates reports them. Equal start and end dates
        /// pass, so a one-day leave is accepted.
        /// </summary>
        private bool ValidateDatesFormally(KedZla zla)
        {
            if (zla?.Leave?.LeavePeriod?.From == null || zla?.Leave?.LeavePeriod?.To == null)
            {
                return true;
            }
            return zla.Leave.LeavePeriod.From.Date <= zla.Leave.LeavePeriod.To.Date;
        }

        /// <summary>
        /// With MaxDaysAfter = 4 and today being the 10th, a start on the 14th passes and a start
        /// on the 15th fails. No lower bound is applied here.
        /// </summary>
        private bool ValidateDateFrom(KedZla zla)
        {
            if (zla?.Leave?.LeavePeriod?.From == null)
            {
                return true;
            }
            return zla?.Leave?.LeavePeriod?.From?.Date <= DateTime.Today.AddDays(MaxDaysAfter);
        }
        /// <summary>
        /// The date is compared with DateTime.Today, the local machine date, so a document created
        /// on any other day fails.
        /// </summary>
        private bool ValidateCreationDate(KedZla zla)
        {
            if (zla?.AdditionalInfo?.CreationDate == null)
            {
                return true;//This property is optional
            }
            return zla?.AdditionalInfo?.CreationDate?.Date == DateTime.Today;
        }

        /// <summary>
        /// Same-day start and end pass. If either date is missing, the rule is skipped.
        /// </summary>
        private bool ValidateHospitalizationDatesFormally(KedZla zla)
        {
            if (zla?.Leave?.HospitalizationPeriod?.From == null || zla?.Leave?.HospitalizationPeriod?.To == null)
            {
                return true;
            }
            return zla.Leave.HospitalizationPeriod.From.Date <= zla.Leave.HospitalizationPeriod.To.Date;
        }

        /// <summary>
        /// Only documents flagged as backward need a reason, and text made only of whitespace
        /// counts as missing.
        /// </summary>
        private bool ValidateBackwardReasonExists(KedZla zla)
        {
            if (zla == null)
            {
                return true;
            }
            if (zla.IsBackward)
            {
                return !string.IsNullOrWhiteSpace(zla?.AdditionalInfo?.PastLeaveIssuingReason);
            }
            return true;
        }


        /// <summary>
        /// Only the end is anchored, so the pattern needs the code to end in one uppercase letter
        /// followed by two digits. For example, "J06" matches and "J06.9" does not.
        /// </summary>
        private readonly Regex _icd10FormatRegex = new Regex(@"([A-Z]){1}[0-9]{2}$");
        /// <summary>
        /// A code is required only on non-copy documents that have no care relation;
        /// ValidateIcd10CodeRegex checks its format separately.
        /// </summary>
        private bool ValidateIcd10Code(KedZla zla)
        {
            if (zla?.DocumentId?.Type == ZusZlaDocumentType.Copy)
            {
                return true;//Copy does not have to have an icd10 code
            }
            if (zla?.Leave?.CareTaker?.Relativity != null)
            {
                return true;//Zla on care does not have to have an icd10 code
            }
            return !string.IsNullOrEmpty(zla?.Leave?.Icd10Code?.Icd10Code);
        }
        /// <summary>
        /// An empty code passes, so a missing code yields only the presence entry and not a format
        /// entry as well.
        /// </summary>
        private bool ValidateIcd10CodeRegex(KedZla zla)
        {
            if (string.IsNullOrEmpty(zla?.Leave?.Icd10Code?.Icd10Code))
            {
                return true;//This is checked by another method
            }
            return _icd10FormatRegex.IsMatch(zla?.Leave?.Icd10Code?.Icd10Code);
        }
        /// <summary>
        /// Days are the signature date minus the leave start, with today used when no signature
        /// date exists. They must fall between -4 and 3, so with a signature on the 10th a start on
        /// the 7th (3) passes and one on the 6th (4) fails.
        /// </summary>
        private bool ValidateDatesSpan(KedZla zla)
        {
            var leaveStart = zla?.Leave?.LeavePeriod?.From?.Date;
            if(!leaveStart.HasValue)
            {
                return true;
            }
            var signatureDate = zla.AdditionalInfo?.SignatureDate?.Date ?? DateTime.Today;
            var days = (signatureDate - leaveStart.Value).TotalDays;
            return days <= MaxDaysBefore && days >= -MaxDaysAfter;
        }

        /// <summary>
        /// The rule applies only to patients insured in ZUS. For them, the payer identifier must
        /// have a non-null Kind and a non-empty value, and a missing Kind fails even if a value is
        /// present.
        /// </summary>
        private bool ValidatePayer(KedZla zla)
        {
            if (zla?.Patient?.InsuredIn != InsuranceProvider.Zus)
            {
                return true;//No need to write payer if insured outside ZUS
            }
            if (zla?.Payer?.PayerId?.Kind != null)
            {
                return !string.IsNullOrEmpty(zla?.Payer?.PayerId?.IdentifierValue);
            }
            return false;
        }

        /// <summary>
        /// With no caretaker the rule does not apply. Otherwise both a birth date and a relation
        /// are needed, so a relation without a birth date fails.
        /// </summary>
        private bool ValidateCaree(KedZla zla)
        {
            if (zla?.Leave?.CareTaker == null)
            {
                return true;
            }
            if (zla?.Leave?.CareTaker?.BirthDate?.Date != null)
            {
                return zla?.Leave?.CareTaker?.Relativity != null;
            }

            return false;
        }

        /// <summary>
        /// When the stay flag is true, any hospitalization period fails, even one with empty dates.
        /// A false or null flag passes.
        /// </summary>
        private bool ValidateStationaryStayAgainstHospitalizationDates(KedZla zla)
        {
            if (zla?.Leave?.StationaryZOZStay != true)
            {
                return true;//not staying in a stationary zoz at all
            }
            return zla?.Leave?.HospitalizationPeriod == null;
        }

        /// <summary>
        /// zla is dereferenced directly because YieldEntries has already returned early on null.
        /// Both postal code and city must be non-empty.
        /// </summary>
        private bool ValidateSubjectAddress(KedZla zla)
        {
            if (string.IsNullOrEmpty(zla.Subject?.Address?.PostalCode))
            {
                return false;
            }
            if (string.IsNullOrEmpty(zla.Subject?.Address?.City))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both the short name and the NIP must be non-empty, and no format is checked.
        /// </summary>
        private bool ValidateSubjectNameAndNip(KedZla zla)
        {
            if (string.IsNullOrEmpty(zla.Subject?.ShortName))
            {
                return false;
            }
            if (string.IsNullOrEmpty(zla.Subject?.Nip))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Leave dates are not required for a stationary stay, a leave fully covered by
        /// hospitalization, or a psychiatrist physician. Otherwise both From and To must be
        /// present.
        /// </summary>
        private bool ValidateDates(KedZla zla)
        {
            if (zla?.Leave?.StationaryZOZStay == true)
            {
                return true;
            }
            if (zla.Leave?.HospitalizationPeriod != null
                && HospitalizedDuringWholeLeave(zla))
            {
                return true;
            }
            if (PhysicianIsPhychiatrist(zla))
            {
                return true;
            }
            if (zla.Leave?.LeavePeriod?.From == null)
            {
                return false;
            }
            if (zla.Leave?.LeavePeriod?.To == null)
            {
                return false;
            }
            return true;
        }

        private bool PhysicianIsPhychiatrist(KedZla zla)
        {
            return zla?.Physician?.IsPsychiatrist ?? false;
        }

        /// <summary>
        /// Returns true only when all four dates exist and the leave lies within the
        /// hospitalization, compared by date. With a stay from the 1st to the 10th, a leave from
        /// the 3rd to the 8th returns true.
        /// </summary>
        private bool HospitalizedDuringWholeLeave(KedZla zla)
        {
            var leaveFrom = zla.Leave?.LeavePeriod?.From;
            var leaveTo = zla.Leave?.LeavePeriod?.To;
            var hospitalizationFrom = zla.Leave?.HospitalizationPeriod?.From;
            var hospitalizationTo = zla.Leave?.HospitalizationPeriod?.To;

            if (leaveFrom == null
                || leaveTo == null
                || hospitalizationFrom == null
                || hospitalizationTo == null)
            {
                return false;
            }
            return leaveFrom.Date >= hospitalizationFrom.Date
                && leaveTo.Date <= hospitalizationTo.Date;
        }

        /// <summary>
        /// Postal code and city are required, and length caps apply to city (26), postal code (5),
        /// street (30), house number (7) and flat number (7). A postal code of six characters fails
        /// the cap. Every failure yields the same single entry.
        /// </summary>
        private bool ValidatePatientAddress(KedZla zla)
        {
            if (string.IsNullOrEmpty(zla.Patient?.Address?.PostalCode))
            {
                return false;
            }
            if (string.IsNullOrEmpty(zla.Patient?.Address?.City))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(zla.Patient?.Address?.City) && zla.Patient.Address.City.Length > 26)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(zla.Patient?.Address?.PostalCode) && zla.Patient.Address.PostalCode.Length > 5)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(zla.Patient?.Address?.Street) && zla.Patient.Address.Street.Length > 30)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(zla.Patient?.Address?.HouseNo) && zla.Patient.Address.HouseNo.Length > 7)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(zla.Patient?.Address?.FlatNo) && zla.Patient.Address.FlatNo.Length > 7)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both names are required, with length caps of 22 for the given name and 31 for the family
        /// name.
        /// </summary>
        private bool ValidatePatientName(KedZla zla)
        {
            if (string.IsNullOrEmpty(zla.Patient?.GivenName))
            {
                return false;
            }
            if (string.IsNullOrEmpty(zla.Patient?.FamilyName))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(zla.Patient?.GivenName) && zla.Patient.GivenName.Length > 22)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(zla.Patient?.FamilyName) && zla.Patient.FamilyName.Length > 31)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A non-empty PESEL is enough on its own and is not checked for format. Otherwise a
        /// passport of at most 32 characters and a birth date are both needed.
        /// </summary>
        private bool ValidatePatientId(KedZla zla)
        {
            if (!string.IsNullOrEmpty(zla.Patient?.Pesel))
            {
                return true;
            }
            if (!string.IsNullOrEmpty(zla.Patient?.Passport) && zla.Patient.BirthDate != null && zla.Patient.Passport.Length <= 32)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Holds the outcome of one validation call: the success flag, a description of the document
    /// and the failed entries.
    /// </summary>
    public class ZlaValidationResult
    {
        public bool Success { get; }
        public string Description { get; }
        public ZlaValidationEntry[] Entries { get; }

        /// <summary>
        /// Joins the entry messages with ", ". It returns an empty string for an empty array and
        /// null only when Entries is null.
        /// </summary>
        public string Display => Entries != null ? string.Join(", ", Entries.Select(e => e.Message).ToArray()) : null;

        /// <summary>
        /// Because of params, an array passed here is stored as given, and a call with no entries
        /// stores an empty array.
        /// </summary>
        public ZlaValidationResult(bool success, string description, params ZlaValidationEntry[] entries)
        {
            Success = success;
            Entries = entries;
            Description = description;
        }
    }
    /// <summary>
    /// Describes one failed rule: the message, the field locations it concerns, and the document
    /// symbol as Site.
    /// </summary>
    public class ZlaValidationEntry
    {
        public string Site { get; }
        public string LocationId { get; }
        public string Message { get; }

        /// <summary>
        /// The parameter order differs from the property order, so callers pass message, location
        /// id and then site.
        /// </summary>
        public ZlaValidationEntry(string message, string locationId, string site)
        {
            Site = site;
            LocationId = locationId;
            Message = message;
        }
    }
}
