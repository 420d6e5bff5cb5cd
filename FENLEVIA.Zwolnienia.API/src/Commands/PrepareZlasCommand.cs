/*
 * Takes KedZlaPacket inputs, the array type ZlaToIssueFromTemplateQuery returns; the settable
 * ReadyPackets is its output slot and stays null until assigned.
 */
using FENLEVIA.Valsatra.Model.Documents;

namespace FENLEVIA.Zwolnienia.API.Commands
{
    public class PrepareZlasCommand : ICqrsCommand
    {
        public KedZlaPacket[] Packets { get; }

        public PreparedKedZlaPairPacket[] ReadyPackets { get; set; }

        public PrepareZlasCommand(params KedZlaPacket[] packets)
        {
            Packets = packets;
        }
    }
}
