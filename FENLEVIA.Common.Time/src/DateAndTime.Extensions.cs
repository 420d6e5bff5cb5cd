/*
 * Converts a DateTime to a DateAndTime by splitting it into date and time of day, and joins them
 * back.
 */
using System;

namespace FENLEVIA.Common.Time
{
    public static class DateAndTimeExtensions
    {
        public static DateAndTime ToDateAndTime(this DateTime dt)
            => new DateAndTime(date: dt.ToDate(), time: dt.TimeOfDay);
        public static TimeSpan ToTime(this DateAndTime dt) => dt.Time;
        /// <summary>
        /// Result has Local kind: midnight of the date plus Time.
        /// </summary>
        public static DateTime ToDateTime(this DateAndTime dt) => dt.Date.ToDateTime().Add(dt.Time);
    }
}
