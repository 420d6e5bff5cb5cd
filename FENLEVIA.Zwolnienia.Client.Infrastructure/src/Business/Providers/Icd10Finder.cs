/*
 * Searches ICD-10 statistical disease codes for a text by sending an Icd10Query through the query
 * gateway and returning a paginated result.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;
using System;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class Icd10Finder : IIcd10Finder
    {
        private readonly IQueryGateway _queryGateway;

        public Icd10Finder(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public ZlaPaginatedResultDto<ZusStatisticalDiseaseCodeDto> Find(string searchText)
        {
            // Null, empty or whitespace text skips the gateway and returns an empty page with zero
            // counts and an empty array, never null.
            if (string.IsNullOrWhiteSpace(searchText))
            {
                return new ZlaPaginatedResultDto<ZusStatisticalDiseaseCodeDto>(0, 0, 0, Array.Empty<ZusStatisticalDiseaseCodeDto>());
            }

            return _queryGateway.Get<Icd10Query, ZlaPaginatedResultDto<ZusStatisticalDiseaseCodeDto>>(new Icd10Query(searchText));
        }
    }
}
