/*
 * Read contract for issued zla documents in two listing families, Pue and Ksi, each with a
 * paginated, sorted and filtered query plus a details lookup by ZlaIdDto, and a paginated listing
 * for one insured person. Every method defaults AccessContext to Office.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IIssuedZlasProvider
    {
        ZlaPaginatedResultDto<ZlaDto> GetPue(ZusPagination pagination, ZusZlaPueSorting sorting, ZusZlaPueFiltering filtering, AccessContext context = AccessContext.Office);
        KedZla GetPueZlaDetails(ZlaIdDto zlaId, AccessContext context = AccessContext.Office);

        ZlaPaginatedResultDto<ZlaDto> GetKsi(ZusPagination pagination, ZusZlaKsiSorting sorting, ZusZlaKsiFiltering filtering, AccessContext context = AccessContext.Office);
        ProcessedZlaDto GetKsiZlaDetails(ZlaIdDto zlaId, AccessContext context = AccessContext.Office);

        ZlaPaginatedResultDto<ZlaDto> GetZlaForInsured(ZusInsuredPerson person, ZusPagination pagination, AccessContext context = AccessContext.Office);
    }
}
