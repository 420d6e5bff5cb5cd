/*
 * Attaches a send result to issued ZLA documents: the packet type extends a backward and current
 * pair packet with the whole send result, while IssuedKedZlaPair links one pair to one result
 * entry.
 */
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Valsatra.Model.Documents
{
    public class IssuedKedZlaPairPacket : KedZlaPairPacket
    {
        public ZusDocumentsSendResultDto SendResult { get; }

        public IssuedKedZlaPairPacket(ZusDocumentsSendResultDto sendResult, KedZlaPair backward, KedZlaPair currentZla) : base(backward, currentZla)
        {
            this.SendResult = sendResult;
        }

        /// <summary>
        /// A null packet leaves both Backward and Current null instead of throwing.
        /// </summary>
        public IssuedKedZlaPairPacket(ZusDocumentsSendResultDto sendResult, KedZlaPairPacket packet) : base(packet?.Backward, packet?.Current)
        {
            this.SendResult = sendResult;
        }
    }

    public class IssuedKedZlaPair
    {
        public KedZlaPair Pair { get; }
        public ZusDocumentsSendResultEntry SendResult { get; }

        public IssuedKedZlaPair(KedZlaPair pair, ZusDocumentsSendResultEntry sendResult)
        {
            Pair = pair;
            SendResult = sendResult;
        }
    }
}
