/*
 * Holds a cancellation reason code and its explanation text. The constructor's second argument
 * becomes CancelationReasonExplanation.
 */
namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public class KedCancelationReason
    {
        public string Code { get; private set; }

        public string CancelationReasonExplanation { get; private set; }

        public KedCancelationReason(string code, string cancelationReason)
        {
            Code = code;
            CancelationReasonExplanation = cancelationReason;
        }
    }

}
