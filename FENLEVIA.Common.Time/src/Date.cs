/*
 * Represents a calendar date as separate year, month and day fields and routes every calculation,
 * comparison, hash and format through a DateTime built from those fields at midnight. Arithmetic
 * methods convert to DateTime, shift it and hand the result to Map with the private constructor,
 * so month lengths and leap years follow DateTime rules. Range walks days lazily using AddDays and
 * the <= operator.
 */
using System;
using System.Collections.Generic;
using FENLEVIA.Common.Extensions;

namespace FENLEVIA.Common.Time
{
    [Serializable]
    public struct Date : IFormattable, IEquatable<Date>, IComparable<Date>
    {
        public int Year { get; private set; }
        public int Month { get; private set; }
        public int Day { get; private set; }

        /// <summary>
        /// No range check happens here. Impossible components such as month 13 are stored as given.
        /// They fail with ArgumentOutOfRangeException from DateTime only when GetDateTime first
        /// runs, inside a comparison, hash, format or arithmetic call.
        /// </summary>
        public Date(int year, int month, int day)
        {
            Year = year;
            Month = month;
            Day = day;
        }

        private Date(DateTime dateTime) : this(dateTime.Year, dateTime.Month, dateTime.Day) { }

        private DateTime GetDateTime()
        {
            return new DateTime(Year, Month, Day);
        }

        public static Date Today => new Date(DateTime.Today);

        public Date AddDays(int days)
            => GetDateTime().AddDays(days).Map(x => new Date(x));

        /// <summary>
        /// DateTime.AddMonths clamps to the last valid day of the target month, so 31 January plus
        /// one month gives 28 or 29 February.
        /// </summary>
        public Date AddMonths(int months)
            => GetDateTime().AddMonths(months).Map(x => new Date(x));

        public Date AddYears(int years)
            => GetDateTime().AddYears(years).Map(x => new Date(x));

        public DayOfWeek DayOfWeek => GetDateTime().DayOfWeek;

        public string ToString(string format)
            => GetDateTime().ToString(format);

        public string ToString(string format, IFormatProvider formatProvider)
            => GetDateTime().ToString(format, formatProvider);

        public override bool Equals(object obj)
        {
            if (obj is Date q) return Equals(q);
            return false;
        }

        public bool Equals(Date other)
            => GetDateTime().Equals(other.GetDateTime());

        public override int GetHashCode() => GetDateTime().GetHashCode();

        public static bool operator ==(Date first, Date second)
            => first.GetDateTime() == second.GetDateTime();
        
        public static bool operator !=(Date first, Date second) 
            => first.GetDateTime() != second.GetDateTime();
        
        public static bool operator <=(Date first, Date second)
            => first.GetDateTime() <= second.GetDateTime();

        public static bool operator >=(Date first, Date second)
            => first.GetDateTime() >= second.GetDateTime();

        public static bool operator >(Date first, Date second)
            => first.GetDateTime() > second.GetDateTime();

        public static bool operator <(Date first, Date second)
            => first.GetDateTime() < second.GetDateTime();

        public int CompareTo(Date other)
            => GetDateTime().CompareTo(other.GetDateTime());

        /// <summary>
        /// Parsing follows the current culture, and any time of day in the text is parsed and then
        /// dropped.
        /// </summary>
        public static Date Parse(string text)
            => DateTime.Parse(text).Map(x => new Date(x));
        
        /// <summary>
        /// Both ends are inclusive and the sequence is produced lazily. When from is after to,
        /// nothing is yielded; when from equals to, exactly one date is yielded.
        /// </summary>
        public static IEnumerable<Date> Range(Date from, Date to)
        {
            while(from <= to)
            {
                yield return from;
                from = from.AddDays(1);
            }
        }
    }
}
