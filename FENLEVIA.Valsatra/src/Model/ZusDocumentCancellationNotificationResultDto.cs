/*
 * Collects the per-recipient outcomes of a cancellation notification together with the payer
 * status. The send result is attached in a separate step, so SendResult stays null until
 * AttachSendResult is called.
 */
namespace FENLEVIA.Valsatra.Model
{
    public class ZusDocumentCancellationNotificationResultDto
    {
        public ZusDocumentsSendResultDto SendResult { get; private set; }
        public ZusDocumentsCancellationNotificationResultEntry[] Entries { get; private set; }
        public string PayerStatus { get; private set; }

        /// <summary>
        /// The params array accepts entries one by one or as an array; passing none gives an empty
        /// array.
        /// </summary>
        public ZusDocumentCancellationNotificationResultDto(string payerStatus, params ZusDocumentsCancellationNotificationResultEntry[] entries)
        {
            Entries = entries;
            PayerStatus = payerStatus;
        }

        public void AttachSendResult(ZusDocumentsSendResultDto sendResult)
        {
            SendResult = sendResult;
        }
    }
}
