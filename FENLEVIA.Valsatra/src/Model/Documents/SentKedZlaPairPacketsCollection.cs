/*
 * Keeps one send result together with all prepared packets sent with it; the packets come in
 * through params, so none gives an empty array.
 */
using System;
using GeneratedValsatraProxies = FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model.Documents
{
    [System.Serializable]
    public class SentKedZlaPairPacketsCollection
    {
        public PreparedKedZlaPairPacket[] Packets { get; private set; }
        public ZusDocumentsSendResultDto SendResult { get; private set; }

        public SentKedZlaPairPacketsCollection(ZusDocumentsSendResultDto sendResult, params PreparedKedZlaPairPacket[] packets)
        {
            SendResult = sendResult;
            Packets = packets;
        }
    }
}
