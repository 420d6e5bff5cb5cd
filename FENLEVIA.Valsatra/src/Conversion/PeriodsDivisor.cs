/*
 * Splits a leave range into an optional backward period and an optional current period. They are
 * placed around a validation start date, which is the earlier of the issue date and the
 * hospitalization start. Leave that begins more than three days before that date is split: the
 * backward part ends four days before it, and the current part starts the next day. Psychiatric
 * cases, stationary stays and leave lying wholly inside a hospitalization get no backward part and
 * always keep a current one.
 */
using System;

namespace FENLEVIA.Valsatra.Conversion
{
    public class PeriodsDivisor
    {
        private const int MaxDaysBeforeLeaveStart = 3;
        private const int MaxDaysAfterLeaveStart = 4;

        public Periods DivideIntoPeriods(UnfitnessPeriodData data)
        {
            var validationStartDate = GetValidationStartDate(data);
            // This date lies four days before the start date, not after it; for example, a start
            // on the 10th gives the 6th.
            var validationEndDate = validationStartDate.AddDays(-1 * MaxDaysAfterLeaveStart);

            var backwardLeaveNeeded = IsBackwardLeaveNeeded(data, validationStartDate);
            var backwardLeaveFrom = data.LeaveFrom;
            // Example: leave from the 1st to the 15th, issued on the 10th. Backward is needed
            // because 9 days is more than 3, and it ends on the 6th, the earlier of the leave end
            // and the boundary.
            var backwardLeaveTo = data.LeaveTo < validationEndDate
                                    ? data.LeaveTo
                                    : validationEndDate;

            var currentLeaveNeeded = IsCurrentLeaveNeeded(data, validationEndDate);
            // In that example the current part runs from the 7th to the 15th. Had the leave ended
            // by the 6th, there would be no current part.
            var currentLeaveFrom = backwardLeaveNeeded
                                    ? backwardLeaveTo.AddDays(1)
                                    : data.LeaveFrom;
            var currentLeaveTo = data.LeaveTo;

            // The `null as DateTime?` form gives each ternary a nullable type, so an unneeded
            // period is passed as null at both ends.
            return new Periods(
                backwardLeaveNeeded ? backwardLeaveFrom : null as DateTime?,
                backwardLeaveNeeded ? backwardLeaveTo : null as DateTime?,
                currentLeaveNeeded ? currentLeaveFrom : null as DateTime?,
                currentLeaveNeeded ? currentLeaveTo : null as DateTime?
            );
        }

        private bool IsCurrentLeaveNeeded(UnfitnessPeriodData data, DateTime leaveToIfCoerced)
        {
            if (data.Psychiatric)
                return true;

            if (data.StationaryZozStay)
                return true;

            if (HospitalizationPeriodContainsAllLeavePeriod(data.LeaveFrom, data.LeaveTo, data.HospitalizationFrom, data.HospitalizationTo))
                return true;

            return data.LeaveTo > leaveToIfCoerced;
        }

        private bool IsBackwardLeaveNeeded(UnfitnessPeriodData data, DateTime validationStartDate)
        {
            if (data.Psychiatric)
                return false;

            if (data.StationaryZozStay)
                return false;

            if (HospitalizationPeriodContainsAllLeavePeriod(data.LeaveFrom, data.LeaveTo, data.HospitalizationFrom, data.HospitalizationTo))
                return false;

            return validationStartDate.Date.Subtract(data.LeaveFrom).TotalDays > MaxDaysBeforeLeaveStart;
        }

        private DateTime GetValidationStartDate(UnfitnessPeriodData data)
        {
            if (data.HospitalizationFrom.HasValue)
                return new DateTime(Math.Min(data.IssueDate.Ticks, data.HospitalizationFrom.Value.Ticks));

            return data.IssueDate;
        }

        private bool HospitalizationPeriodContainsAllLeavePeriod(DateTime leaveFrom, DateTime leaveTo, DateTime? hospitalizationFrom, DateTime? hospitalizationTo)
        {
            if (!hospitalizationFrom.HasValue || !hospitalizationTo.HasValue)
                return false;

            if (hospitalizationFrom <= leaveFrom)
                return hospitalizationTo >= leaveTo;

            return false;
        }
    }
}
