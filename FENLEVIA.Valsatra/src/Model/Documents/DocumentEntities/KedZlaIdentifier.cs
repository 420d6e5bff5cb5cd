/*
 * Identifies a leave document by series, number and whether it is the original or a copy. The type
 * defaults to Original. AttachSeriesNumber can later split a combined string into the two parts,
 * and ToString marks copies.
 */
using System;
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public class KedZlaIdentifier
    {
        public string Series { get; private set; }
        public string Number { get; private set; }
        public ZusZlaDocumentType Type { get; private set; }

        public KedZlaIdentifier(string series, string number, ZusZlaDocumentType type = ZusZlaDocumentType.Original)
        {
            this.Series = series;
            this.Number = number;
            this.Type = type;
        }

        public void AttachSeriesNumber(string seriesNumber)
        {
            // Null or empty input leaves the current series and number unchanged.
            if (String.IsNullOrEmpty(seriesNumber)) {
                return;
            }
            // The first two characters become the series and the rest the number, so "AA12345678"
            // gives "AA" and "12345678". A one-character input makes Substring throw
            // ArgumentOutOfRangeException.
            var series = seriesNumber.Substring(0, 2);
            var number = seriesNumber.Substring(2);
            this.Series = series;
            this.Number = number;
        }

        public override string ToString()
        {
            // A copy renders as "AA 12345678 (Kopia)"; an original omits the suffix.
            return this.Series + " " + this.Number + (this.Type == ZusZlaDocumentType.Copy ? " (Kopia)" : String.Empty);
        }
    }
}
