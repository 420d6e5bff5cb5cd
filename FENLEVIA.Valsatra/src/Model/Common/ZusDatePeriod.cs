/*
 * Holds a date range as two ZusDate ends, built from ZusDate, DateTime or yyyy-MM-dd strings, and
 * renders dates as yyyy-MM-dd text or dd.MM.yyyy display text.
 */
using System;

namespace FENLEVIA.Valsatra.Model.Common
{
    public class ZusDatePeriod
    {
        public ZusDate From { get; private set; }
        public ZusDate To { get; private set; }

        public ZusDatePeriod(ZusDate from, ZusDate to)
        {
            this.From = from;
            this.To = to;
        }

        public ZusDatePeriod(DateTime @from, DateTime to) : this(new ZusDate(from), new ZusDate(@to))
        {
            
        }

        public ZusDatePeriod(string fromXmlDateString, string toXmlDateString) : this(new ZusDate(fromXmlDateString), new ZusDate(toXmlDateString))
        {
            
        }

        public override string ToString()
        {
            // A null end renders as empty text, so a period with only To set prints as " -
            // 07.03.2021".
            return $"{this.From?.ToString()} - {this.To?.ToString()}";
        }
    }

    public class ZusDate
    {
        public DateTime Date { get; private set; }

        public string DateAsString => this.ToIsoStringDate();

        public ZusDate(DateTime date)
        {
            this.Date = date;
        }

        public ZusDate(string xmlDateString)
        {
            this.Date = this.FromIsoStringDate(xmlDateString);
        }

        private string ToIsoStringDate()
        {
            // Each part is zero-padded, so year 5, March 9 gives "0005-03-09".
            return $"{this.Date.Year:0000}-{this.Date.Month:00}-{this.Date.Day:00}";
        }

        /// <summary>
        /// Null, whitespace or fewer than three dash-separated parts yield default(DateTime);
        /// "2021-03-07" gives 7 March 2021, while a non-numeric part makes int.Parse throw and an
        /// out-of-range month or day makes the DateTime constructor throw.
        /// </summary>
        private DateTime FromIsoStringDate(string isoString)
        {
            if (string.IsNullOrWhiteSpace(isoString))
                return new DateTime();

            var parts = isoString.Trim().Split('-');
            if (parts.Length < 3)
            {
                return new DateTime();
            }

            var year = int.Parse(parts[0]);
            var month = int.Parse(parts[1]);
            var day = int.Parse(parts[2]);

            return new DateTime(year, month, day);
        }

        public override string ToString()
        {
            return Date.ToString("dd.MM.yyyy");
        }
    }
}
