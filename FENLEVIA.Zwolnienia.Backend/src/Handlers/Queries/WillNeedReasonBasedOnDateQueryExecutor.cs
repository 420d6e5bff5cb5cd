using System;
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.Storage;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    /// <summary>
    /// A leave from this date, issued today, needs a reason when a backward part splits off it;
    /// a psychiatrist (the flag stored in the logged-in user's settings) issues no backward part.
    /// </summary>
    public class WillNeedReasonBasedOnDateQueryExecutor : GenericZlaSessionAwareQueryExecutor<WillNeedReasonBasedOnDateQuery, bool>
    {
        private readonly IUserSettingsStorage _settingsStorage;

        public WillNeedReasonBasedOnDateQueryExecutor(WillNeedReasonBasedOnDateQuery query, IZlaSession zlaSession, IUserSettingsStorage settingsStorage)
            : base(query, zlaSession)
        {
            _settingsStorage = settingsStorage;
        }

        protected override bool OnExecuting(WillNeedReasonBasedOnDateQuery query)
        {
            string login = GetSessionData()?.Login;
            bool psychiatric = login != null && (_settingsStorage.Get(login)?.IsPsychiatrist ?? false);

            Periods periods = new PeriodsDivisor().DivideIntoPeriods(
                new UnfitnessPeriodData(psychiatric, false, DateTime.Today, query.From.Date, query.From.Date, null, null));

            return periods.BackwardFrom.HasValue;
        }
    }
}
