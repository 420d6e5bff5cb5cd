using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Extensions
{
    public static class DateTimeExtensions
    {
        public static string ToPlTimeString(this DateTime dt) => dt.ToString("HH:mm");
        public static string ToPlDateString(this DateTime dt) => dt.ToString("dd.MM.yyyy");
        public static string ToMonthString(this DateTime dt) => dt.ToString("MMMM yyyy");
        public static string ToPlDateTimeString(this DateTime dt) => dt.ToString("HH:mm dd.MM.yyyy");
        public static string ToPlDateString(this DateTime? dt) => dt.HasValue ? dt.Value.ToString("dd.MM.yyyy") : string.Empty;
        public static string ToPlDateTimeString(this DateTime? dt) => dt.HasValue ? dt.Value.ToString("HH:mm dd.MM.yyyy") : string.Empty;

        /// <summary>
        /// For all combinations of nullable dates(from, to) returns either '(date from) - (date to)', 'from', 'to', or null
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public static string GetSpanString(this DateTime? from, DateTime? to)
        {
            if (!from.HasValue && !to.HasValue) return null;
            if (!to.HasValue) return from.ToPlDateString();
            if (!from.HasValue) return to.ToPlDateString();
            else return $"{from.ToPlDateString()} - {to.ToPlDateString()}";
        }

        /// <summary>
        /// Updates DateTime to be number of days before specified day
        /// </summary>
        public static DateTime StartOfWeek(this DateTime dt, DayOfWeek startOfWeek)
        {
            // DayOfWeek runs Sunday=0 to Saturday=6, so the difference can be negative; adding 7
            // keeps it in 0..6.
            int diff = dt.DayOfWeek - startOfWeek;
            if (diff < 0)
            {
                diff += 7;
            }

            // Example: Wednesday with a Monday start gives diff 2, so the result is Monday at
            // midnight.
            return dt.AddDays(-1 * diff).Date;
        }

        /// <summary>
        /// Updates DateTime to be number of days after specified day
        /// </summary>
        public static DateTime FirstAfter(this DateTime dt, DayOfWeek day)
        {
            // Result stays in 0..6, so a date already on the requested day returns that same date.
            int diff = day - dt.DayOfWeek;
            if (diff < 0)
            {
                diff += 7;
            }

            // The time of day is dropped by .Date after the shift.
            return dt.AddDays(diff).Date;
        }

        /// <summary>
        /// Updates DateTime to be number of days before specified day
        /// </summary>
        public static DateTime FirstBefore(this DateTime dt, DayOfWeek day) => dt.FirstAfter(day).AddDays(-7);

        /// <summary>
        /// The wall-clock value is read as if it were in a zone offset by 'time' from UTC, e.g.
        /// 14:00 with +2h gives 12:00 UTC.
        /// </summary>
        public static DateTime TreatAsUtc(this DateTime dt, TimeSpan? time = null)
        {
            TimeSpan diff = time ?? TimeSpan.FromHours(0);
            // The kind is cleared so the conversion uses the custom zone instead of the value's
            // own kind.
            DateTime kinded = DateTime.SpecifyKind(dt, DateTimeKind.Unspecified);
            TimeZoneInfo customZone = TimeZoneInfo.CreateCustomTimeZone("temporary zone", diff, "temporary", "temporary");
            return TimeZoneInfo.ConvertTimeToUtc(kinded, customZone);
        }

        /// <summary>
        /// Creates collection of n days starting with start DateTime and increasing each element's date by 1 day step 
        /// </summary>
        public static DateTime[] Range(this DateTime dt, int count) => Enumerable.Range(0, count).Select(i => dt.AddDays(i)).ToArray();

        /// <summary>
        /// Gets date in unix timestamp format (in milliseconds)
        /// </summary>
        public static long GetUnixTimeStamp(this DateTime dt) => (long)(dt - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;

        /// <summary>
        /// True when each element is exactly one day after the previous one, time included; null or
        /// empty counts as consecutive.
        /// </summary>
        public static bool AreConsecutive(this DateTime[] dates)
        {
            if (dates == null) return true;
            if (!dates.Any()) return true;
            var first = dates.First();
            return dates.Select((d, index) => first.AddDays(index) == d).All(d => d);
        }

        /// <summary>
        /// Set date kind as local without modifying its value
        /// </summary>
        public static DateTime TreatAsLocal(this DateTime date) => DateTime.SpecifyKind(date, DateTimeKind.Local);

        /// <summary>
        /// Creates infinite sequence of consecutive days starting with the given date
        /// </summary>
        public static IEnumerable<DateTime> YieldDays(this DateTime from)
        {
            yield return from;

            // Never ends on its own, so callers must bound it, for example with ToDate or Take.
            while (true)
            {
                yield return from = from.AddDays(1);
            }
        }

        /// <summary>
        /// Stops at the first date after toDate, which ends the infinite sequence from YieldDays.
        /// </summary>
        public static IEnumerable<DateTime> ToDate(this IEnumerable<DateTime> collection, DateTime toDate) => collection.TakeWhile(d => d <= toDate);
    }
}
