/*
 * Immutable input for PeriodsDivisor, set once through the constructor.
 */
using System;

namespace FENLEVIA.Valsatra.Conversion
{
    public class UnfitnessPeriodData
    {
        /// <summary>
        /// Ozdrowieniec jest pacjentem leczonym psychiatrycznie
        /// </summary>
        public bool Psychiatric { get; }

        /// <summary>
        /// When true, PeriodsDivisor produces only a current period, the same as for Psychiatric.
        /// </summary>
        public bool StationaryZozStay { get; }
        /// <summary>
        /// Used as the validation start date unless HospitalizationFrom is earlier.
        /// </summary>
        public DateTime IssueDate { get; }
        public DateTime LeaveFrom { get; }
        public DateTime LeaveTo { get; }
        /// <summary>
        /// HospitalizationFrom alone can move the validation start earlier. Both ends must be set
        /// for a hospitalization to count as covering the whole leave.
        /// </summary>
        public DateTime? HospitalizationFrom { get; }
        public DateTime? HospitalizationTo { get; }

        public UnfitnessPeriodData(bool psychiatric, bool stationaryZozStay, DateTime issueDate, DateTime leaveFrom, DateTime leaveTo, DateTime? hospitalizationFrom, DateTime? hospitalizationTo)
        {
            Psychiatric = psychiatric;
            StationaryZozStay = stationaryZozStay;
            IssueDate = issueDate;
            LeaveFrom = leaveFrom;
            LeaveTo = leaveTo;
            HospitalizationFrom = hospitalizationFrom;
            HospitalizationTo = hospitalizationTo;
        }
    }

}
