/*
 * Reads issued ZLAs through the query gateway: paged KSI and PUE lists with their own sorting and
 * filtering types, the details of a single ZLA from either source, and a paged list for one
 * insured person. Each method wraps its arguments in one query and returns the gateway's result
 * unchanged.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class IssuedZlasProvider : IIssuedZlasProvider
    {
        private readonly IQueryGateway _queryGateway;

        public IssuedZlasProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        /// <summary>
        /// Each method here defaults the access context to User when the caller omits it.
        /// </summary>
        public ZlaPaginatedResultDto<ZlaDto> GetKsi(ZusPagination pagination, ZusZlaKsiSorting sorting, ZusZlaKsiFiltering filtering, AccessContext context = AccessContext.User)
        {
            return _queryGateway.Get<KsiZlasQuery, ZlaPaginatedResultDto<ZlaDto>>(new KsiZlasQuery(pagination, sorting, filtering, context));
        }

        public ProcessedZlaDto GetKsiZlaDetails(ZlaIdDto zlaId, AccessContext context = AccessContext.User)
        {
            return _queryGateway.Get<KsiZlaDetailsQuery, ProcessedZlaDto>(new KsiZlaDetailsQuery(zlaId, context));
        }

        public ZlaPaginatedResultDto<ZlaDto> GetPue(ZusPagination pagination, ZusZlaPueSorting sorting, ZusZlaPueFiltering filtering, AccessContext context = AccessContext.User)
        {
            return _queryGateway.Get<PueZlasQuery, ZlaPaginatedResultDto<ZlaDto>>(new PueZlasQuery(pagination, sorting, filtering, context));
        }

        /// <summary>
        /// PUE details come back as the KedZla document itself, while KSI details from
        /// GetKsiZlaDetails come back as a ProcessedZlaDto.
        /// </summary>
        public KedZla GetPueZlaDetails(ZlaIdDto zlaId, AccessContext context = AccessContext.User)
        {
            return _queryGateway.Get<PueZlaDetailsQuery, KedZla>(new PueZlaDetailsQuery(zlaId, context));
        }

        /// <summary>
        /// Person comes before pagination here, unlike the other list methods.
        /// </summary>
        public ZlaPaginatedResultDto<ZlaDto> GetZlaForInsured(ZusInsuredPerson person, ZusPagination pagination, AccessContext context = AccessContext.User)
        {
            return _queryGateway.Get<ZlasForInsuredQuery, ZlaPaginatedResultDto<ZlaDto>>(new ZlasForInsuredQuery(person, pagination, context));
        }
    }
}
