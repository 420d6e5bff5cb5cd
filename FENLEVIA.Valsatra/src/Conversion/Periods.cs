/*
 * Immutable holder for an optional backward range and an optional current range, returned by
 * PeriodsDivisor and read when documents are built. Every boundary defaults to null.
 */
using System;

namespace FENLEVIA.Valsatra.Conversion
{
    public class Periods
    {
        public DateTime? BackwardFrom { get; }

        public DateTime? BackwardTo { get; }

        public DateTime? CurrentFrom { get; }

        public DateTime? CurrentTo { get; }

        public Periods(DateTime? backwardFrom = null, DateTime? backwardTo = null, DateTime? currentFrom = null,
            DateTime? currentTo = null)
        {
            BackwardFrom = backwardFrom;
            BackwardTo = backwardTo;
            CurrentFrom = currentFrom;
            CurrentTo = currentTo;
        }
    }
}
