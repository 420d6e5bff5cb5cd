/*
 * Asks the insurer's hints API, over the ZLA session, for the disease letter code that fits a
 * leave start date, an ICD-10 code and a person.
 */
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    public class ZusDiseaseLetterCodeQueryExecutor : GenericZlaSessionAwareQueryExecutor<ZusDiseaseLetterCodeQuery, ZusDiseaseLetterCodeDto>
    {
        public ZusDiseaseLetterCodeQueryExecutor(ZusDiseaseLetterCodeQuery query, IZlaSession zlaSession)
            : base(query, zlaSession)
        {
        }

        protected override ZusDiseaseLetterCodeDto OnExecuting(ZusDiseaseLetterCodeQuery query)
        {
            // The raw start date and ICD-10 code from the query are wrapped in the library's
            // ZusDate and ZusIcd10 types before the call.
            return new HintsApi(_zlaSession).GetDiseaseLetterCode(
                new ZusDate(query.LeaveStart), new ZusIcd10(query.Icd10Code), query.Person);
        }
    }
}
