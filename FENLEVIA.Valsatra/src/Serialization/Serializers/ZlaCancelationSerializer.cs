/*
 * Maps a cancellation to t_ZUSUZLA_III: the reason code and its explanation go into the nested p1,
 * and the issue date, with its time part dropped, goes into p2.
 */
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZlaCancelationSerializer
    {
        /// <summary>
        /// The cancellation and its reason must not be null.
        /// </summary>
        internal t_ZUSUZLA_III Serialize(KedCancelation cancelation)
        {
            return new t_ZUSUZLA_III
            {
                p1 = new t_ZUSUZLA_III_p1
                {
                    p1 = cancelation.CancelationReason.Code,
                    p2 = cancelation.CancelationReason.CancelationReasonExplanation,
                },
                p2 = cancelation.IssueDate.Date,
            };
        }
    }
}
