/*
 * Cancellation contract for one document by series and number, or many by ZlaIdDto, each with a
 * KedCancelationReason and optional extra text.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors
{
    public interface IZlaCanceller
    {
        void CancelZla(string zlaSeries, string zlaNumber, KedCancelationReason reason, string additionalInfo = null);
        /// <summary>
        /// The ids come last as params, so a caller passes additionalInfo by position before
        /// listing the ids.
        /// </summary>
        void CancelAllZla(KedCancelationReason reason, string additionalInfo = null, params ZlaIdDto[] ids);
    }
}
