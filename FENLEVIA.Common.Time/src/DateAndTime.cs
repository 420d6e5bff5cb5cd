/*
 * Pairs a Date with a TimeSpan and, like Date, does every comparison, hash and format on a
 * DateTime rebuilt from them. The rebuilt value starts at midnight with Kind Utc and then adds
 * Time, so a Time outside one day carries into neighbouring dates before any comparison happens.
 */
using System;

namespace FENLEVIA.Common.Time
{
    [Serializable]
    public struct DateAndTime : IFormattable, IEquatable<DateAndTime>, IComparable<DateAndTime>, IComparable
    {
        public Date Date { get; private set; }
        public TimeSpan Time { get; private set; }

        public DateAndTime(Date date, TimeSpan time)
        {
            Date = date;
            Time = time;
        }

        /// <summary>
        /// Subtracting the midnight of the same value leaves the time of day as a TimeSpan below 24
        /// hours.
        /// </summary>
        private DateAndTime(DateTime dateTime) : this(new Date(dateTime.Year, dateTime.Month, dateTime.Day), dateTime - dateTime.Date) { }

        /// <summary>
        /// Example: Date 1 January with Time 25 hours becomes 2 January 01:00, so it equals Date 2
        /// January with Time 1 hour and produces the same hash.
        /// </summary>
        private DateTime GetDateTime() =>
            new DateTime(Date.Year, Date.Month, Date.Day, 0, 0, 0, DateTimeKind.Utc).Add(Time);

        public static DateAndTime Now => new DateAndTime(DateTime.Now);
        /// <summary>
        /// LocalDateTime converts the instant into the machine's time zone before the date and the
        /// time of day are split out.
        /// </summary>
        public static DateAndTime Local(DateTimeOffset dateTimeOffset) => new DateAndTime(dateTimeOffset.LocalDateTime);

        public string ToString(string format)
            => GetDateTime().ToString(format);

        public string ToString(string format, IFormatProvider formatProvider)
            => GetDateTime().ToString(format, formatProvider);

        public override bool Equals(object obj)
        {
            if (obj is DateAndTime q) return Equals(q);
            return false;
        }

        public bool Equals(DateAndTime other)
            => GetDateTime().Equals(other.GetDateTime());

        public override int GetHashCode() => GetDateTime().GetHashCode();

        public static bool operator <=(DateAndTime first, DateAndTime second)
            => first.GetDateTime() <= second.GetDateTime();

        public static bool operator >=(DateAndTime first, DateAndTime second)
            => first.GetDateTime() >= second.GetDateTime();

        public static bool operator >(DateAndTime first, DateAndTime second)
            => first.GetDateTime() > second.GetDateTime();

        public static bool operator <(DateAndTime first, DateAndTime second)
            => first.GetDateTime() < second.GetDateTime();

        public static bool operator ==(DateAndTime first, DateAndTime second)
            => first.GetDateTime() == second.GetDateTime();

        public static bool operator !=(DateAndTime first, DateAndTime second)
            => first.GetDateTime() != second.GetDateTime();

        public int CompareTo(DateAndTime other)
            => GetDateTime().CompareTo(other.GetDateTime());

        /// <summary>
        /// Null or any object of another type returns -1, which places it after this value.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is DateAndTime))
            {
                return -1;
            }

            return CompareTo((DateAndTime) obj);
        }
    }
}
