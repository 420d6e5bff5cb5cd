/*
 * Replaces a Calendar's selected dates with a new set in ascending order. While the change runs,
 * it puts a marker in the calendar's Tag, so a nested call made during the change returns at once.
 * The caller's original Tag is restored afterwards.
 */
using System;
using System.Linq;
using System.Windows.Controls;

namespace FENLEVIA.WPF.Common.Controls.Tools.InnerHelpers
{
    internal class CalendarDatesChanger
    {
        private object _tagCache;
        private string _changingDatesMetadata = "CT_L-41zxh83";

        internal void ChangeDates(Calendar calendar, DateTime[] newDates)
        {
            if (calendar.Tag?.ToString() == _changingDatesMetadata)
                return;

            _tagCache = calendar.Tag;
            calendar.Tag = _changingDatesMetadata;

            calendar.SelectedDates?.Clear();
            // A null array only clears the selection.
            if(newDates is { })
                AppendNewDates(newDates, calendar);

            calendar.Tag = _tagCache;
        }

        private static void AppendNewDates(DateTime[] newDates, Calendar calendar)
        {
            foreach (var date in newDates.OrderBy(d => d))
                calendar.SelectedDates.Add(date);
        }
    }
}
