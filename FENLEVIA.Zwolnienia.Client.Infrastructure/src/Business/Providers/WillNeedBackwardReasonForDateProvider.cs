/*
 * Asks the query gateway, through a WillNeedReasonBasedOnDateQuery, whether a leave starting on
 * the given date will need a backward reason, and returns that boolean unchanged.
 */
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;
using System;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class WillNeedBackwardReasonForDateProvider : IWillNeedBackwardReasonForDateProvider
    {
        private readonly IQueryGateway _queryGateway;

        public WillNeedBackwardReasonForDateProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public bool Determine(DateTime leaveFrom)
        {
            return _queryGateway.Get<WillNeedReasonBasedOnDateQuery, bool>(new WillNeedReasonBasedOnDateQuery(leaveFrom));
        }
    }
}
