/*
 * Carries prepared packets, the same type PrepareZlasCommand exposes in ReadyPackets; because Send
 * returns nothing, the settable SendResult is where an outcome can be written back.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents;

namespace FENLEVIA.Zwolnienia.API.Commands
{
    public class IssueZlasCommand : ICqrsCommand
    {
        public PreparedKedZlaPairPacket[] Packets { get; }

        public ZusDocumentsSendResultDto SendResult { get; set; }

        public IssueZlasCommand(params PreparedKedZlaPairPacket[] packets)
        {
            Packets = packets;
        }
    }
}
