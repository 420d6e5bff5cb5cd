/*
 * Looks up one record by ZlaIdDto within an AccessContext and yields ProcessedZlaDto, whereas
 * PueZlaDetailsQuery yields KedZla from the same inputs.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class KsiZlaDetailsQuery : ICqrsQuery<ProcessedZlaDto>
    {
        public ZlaIdDto Id { get; }

        public AccessContext Context { get;  }

        public KsiZlaDetailsQuery(ZlaIdDto id, AccessContext context)
        {
            Id = id;
            Context = context;
        }
    }
}
