/*
 * Carries the medical content of a leave: the leave and hospital periods, the stationary stay
 * flag, the physician's recommendation, leave codes, an optional ICD-10 diagnosis and an optional
 * caretaker. GetSanitizedCopyForPayer re-runs the constructor with no diagnosis, so the
 * payer-facing copy differs only in Icd10Code. ToString joins whichever of the leave, hospital and
 * caretaker descriptions exist.
 */
using System;
using System.Linq;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public class KedZlaData
    {
        public ZusDatePeriod LeavePeriod { get; private set; }

        public ZusDatePeriod HospitalizationPeriod { get; private set; }

        public bool StationaryZOZStay { get; private set; }

        public PhysicianRecommendation? Recommendation { get; private set; }

        public LeaveCode[] Codes { get; private set; }

        public ZusIcd10 Icd10Code { get; private set; }

        public KedCaretaker CareTaker { get; private set; }

        public KedZlaData(
            ZusDatePeriod leavePeriod,
            ZusDatePeriod hospitalizationPeriod,
            bool stationaryZozStay,
            PhysicianRecommendation? recommendation, LeaveCode[] codes, string icd10Code,
            KedCaretaker caretaker)
        {
            this.StationaryZOZStay = stationaryZozStay;
            this.LeavePeriod = leavePeriod;
            this.HospitalizationPeriod = hospitalizationPeriod;
            this.Recommendation = recommendation;
            this.Codes = codes;
            // Null or empty text leaves Icd10Code null instead of creating a ZusIcd10 object.
            this.Icd10Code = string.IsNullOrEmpty(icd10Code) ? null : new ZusIcd10(icd10Code);
            this.CareTaker = caretaker;
        }

        public KedZlaData GetSanitizedCopyForPayer()
        {
            // Passing null for the diagnosis drops Icd10Code. The periods, caretaker and the Codes
            // array are the same instances, so changing an element of the array affects both
            // objects.
            return new KedZlaData(
                this.LeavePeriod, this.HospitalizationPeriod, this.StationaryZOZStay,
                this.Recommendation, this.Codes, null,
                this.CareTaker
            );
        }

        public override string ToString()
        {
            string lp = this.LeavePeriod == null ? null : this.LeavePeriod.ToString();
            // The hospital part is wrapped as "Szpital (...)" and left out entirely when there is
            // no hospital period.
            string hosp = this.HospitalizationPeriod == null ? null : "Szpital (" + this.HospitalizationPeriod.ToString() + ")";
            // A caretaker with no relativity still yields the non-empty "Opieka ()", so it is kept
            // in the output.
            string ct = this.CareTaker == null ? null : "Opieka (" + this.CareTaker.ToString() + ")";
            // Only non-empty parts are joined. With a leave period and a caretaker only, the
            // result is "<period>, Opieka (<relativity>)".
            return string.Join(", ", new[] { lp, hosp, ct }.Where(p => !string.IsNullOrEmpty(p)) ?? new string[0]);
        }

        public static KedZlaData Mock()
        {
            // Both periods run from one day before to one day after the current moment.
            return new KedZlaData(new ZusDatePeriod(DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1)),
                new ZusDatePeriod(DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1)),
                stationaryZozStay: false,
                recommendation: PhysicianRecommendation.CanWalk,
                codes: new[] { LeaveCode.A, LeaveCode.C },
                icd10Code: "D90",
                caretaker: new KedCaretaker(RelativityDegree.Child, DateTime.Now));
        }
    }
}
