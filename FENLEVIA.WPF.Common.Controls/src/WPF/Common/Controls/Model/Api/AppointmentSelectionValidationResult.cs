/*
 * Carries the result of checking an appointment selection: a pass flag plus the start and end of
 * the available time.
 */
using System;

namespace FENLEVIA.WPF.Common.Controls.Model.Api
{
    public class AppointmentSelectionValidationResult
    {
        public bool IsOk { get; }
        public TimeSpan AvailableStart { get; }
        public TimeSpan AvailableEnd { get; }

        /// <summary>
        /// The default result passes, with both available bounds at zero.
        /// </summary>
        public AppointmentSelectionValidationResult() : this(true, TimeSpan.FromHours(0), TimeSpan.FromHours(0)) { }

        public AppointmentSelectionValidationResult(bool isOk, TimeSpan availableStart, TimeSpan availableEnd)
        {
            IsOk = isOk;
            AvailableStart = availableStart;
            AvailableEnd = availableEnd;
        }
    }
}
