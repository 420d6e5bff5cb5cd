/*
 * Looks up one record by ZlaIdDto within an AccessContext and yields the full KedZla document.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class PueZlaDetailsQuery : ICqrsQuery<KedZla>
    {
        public ZlaIdDto Id { get; }

        public AccessContext Context { get;  }

        /// <summary>
        /// The parameter is named zlaId, but it fills the Id property.
        /// </summary>
        public PueZlaDetailsQuery(ZlaIdDto zlaId, AccessContext context)
        {
            Id = zlaId;
            Context = context;
        }
    }
}
