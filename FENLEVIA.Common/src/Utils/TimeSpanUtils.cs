/*
 * Helpers that do TimeSpan arithmetic and aggregation on raw tick counts and turn numbers or
 * strings into durations; the params Min and Max forward to their sequence overloads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace FENLEVIA.Common.Utils
{
    public static class TimeSpanUtils
    {
        public static TimeSpan Multiply(this TimeSpan value, int count) => TimeSpan.FromTicks(value.Ticks * count);

        /// <summary>
        /// Integer tick division truncates toward zero, and a count of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public static TimeSpan Divide(this TimeSpan value, int count) => TimeSpan.FromTicks(value.Ticks / count);

        public static TimeSpan Sum(params TimeSpan[] values)
            => TimeSpan.FromTicks(values.Sum(value => value.Ticks));

        public static TimeSpan Min(params TimeSpan[] values) 
            => Min((IEnumerable<TimeSpan>)values);

        public static TimeSpan Min(this IEnumerable<TimeSpan> values)
        {
            // An empty sequence throws InvalidOperationException here and in Max, while Sum gives
            // zero.
            var ticks = values.Select(value => value.Ticks).Min();
            return new TimeSpan(ticks);
        }

        public static TimeSpan Max(params TimeSpan[] values)
            => Max((IEnumerable<TimeSpan>)values);

        public static TimeSpan Max(this IEnumerable<TimeSpan> values)
        {
            var ticks = values.Select(value => value.Ticks).Max();
            return new TimeSpan(ticks);
        }

        public static TimeSpan Sum(this IEnumerable<TimeSpan> values)
        {
            var ticks = values.Select(value => value.Ticks).Sum();
            return new TimeSpan(ticks);
        }
        
        public static TimeSpan Average(this IEnumerable<TimeSpan> values)
        {
            // The cast truncates the double average, so ticks 1 and 2 give 1 tick.
            var ticks = (long)values.Select(value => value.Ticks).Average();
            return new TimeSpan(ticks);
        }
        
        /// <summary>
        /// Rebuilding from whole components drops any ticks below one millisecond.
        /// </summary>
        public static TimeSpan SetMilliseconds(this TimeSpan time, int milliseconds) 
            => new TimeSpan(time.Days, time.Hours, time.Minutes, time.Seconds, milliseconds);

        public static TimeSpan ToTimeSpan(this short value)
            => ((int) value).ToTimeSpan();

        public static TimeSpan ToTimeSpan(this int value)
            => value.ToTimeSpan(100);

        /// <summary>
        /// With the default limit of 100, 30 gives 30 seconds and 250 gives 250 milliseconds.
        /// </summary>
        public static TimeSpan ToTimeSpan(this int value, int limit)
            => value < limit
                ? TimeSpan.FromSeconds(value)
                : TimeSpan.FromMilliseconds(value);

        public static TimeSpan ToTimeSpan(this string value, string format, CultureInfo formatProvider)
            => TimeSpan.ParseExact(value, format, formatProvider);
    }
}
