/*
 * Converts each ZLA in the query into a KEDU document, using a converter built on the session's
 * signature provider. It then sends all the documents in one call to the insurer's validation API,
 * in the mode the query gives.
 */
using System.Linq;
using FENLEVIA.Valsatra;
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    /// <summary>
    /// Each ZLA becomes a KEDU document (signed when asked) and the insurer validates them together.
    /// </summary>
    public class ValidateKedZlaOnlineQueryExecutor : GenericZlaSessionAwareQueryExecutor<ValidateKedZlaOnlineQuery, ZusValidationResultDto>
    {
        public ValidateKedZlaOnlineQueryExecutor(ValidateKedZlaOnlineQuery query, IZlaSession zlaSession)
            : base(query, zlaSession)
        {
        }

        protected override ZusValidationResultDto OnExecuting(ValidateKedZlaOnlineQuery query)
        {
            var converter = new KedZlaToKeduDocumentConverter(_zlaSession.CreateSignatureProvider());
            // ToArray runs every conversion and signing before anything is sent, so one ZLA that
            // fails to convert stops the call. The array keeps the query's order.
            var kedus = query.Zlas.Select(zla => converter.Convert(zla, query.Sign)).ToArray();

            return new ValidationApi(_zlaSession).Validate(query.Mode, kedus);
        }
    }
}
