/*
 * Gets the disease letter code for an ICD-10 code by wrapping the code, leave start and insured
 * person in a ZusDiseaseLetterCodeQuery and returning the query gateway's result unchanged.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Queries;
using System;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class CodesForIcd10Provider : ICodesForIcd10Provider
    {
        private readonly IQueryGateway _queryGateway;

        public CodesForIcd10Provider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        /// <summary>
        /// Inputs are not checked here; they go into the query as given.
        /// </summary>
        public ZusDiseaseLetterCodeDto Get(string icd10Code, DateTime leaveStart, ZusInsuredPerson person)
        {
            return _queryGateway.Get<ZusDiseaseLetterCodeQuery, ZusDiseaseLetterCodeDto>(new ZusDiseaseLetterCodeQuery(icd10Code, leaveStart, person));
        }
    }
}
