using System;
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    /// <summary>
    /// A leave from this date, issued today, needs a reason when a backward part splits off it.
    /// </summary>
    public class WillNeedReasonBasedOnDateQueryExecutor : GenericQueryExecutor<WillNeedReasonBasedOnDateQuery, bool>
    {
        public WillNeedReasonBasedOnDateQueryExecutor(WillNeedReasonBasedOnDateQuery query)
            : base(query)
        {
        }

        protected override bool OnExecuting(WillNeedReasonBasedOnDateQuery query)
        {
            Periods periods = new PeriodsDivisor().DivideIntoPeriods(
                new UnfitnessPeriodData(false, false, DateTime.Today, query.From.Date, query.From.Date, null, null));

            return periods.BackwardFrom.HasValue;
        }
    }
}
