/*
 * Pairs a cancellation reason with the date it was issued. Both values are set once in the
 * constructor and are read-only from outside.
 */
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public class KedCancelation
    {
        public KedCancelationReason CancelationReason { get; private set; }
        public ZusDate IssueDate { get; private set; }

        public KedCancelation(KedCancelationReason cancelationReason, ZusDate issueDate)
        {
            CancelationReason = cancelationReason;
            IssueDate = issueDate;
        }
    }


}
