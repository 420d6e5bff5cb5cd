/*
 * Issues zla packets with two commands run in order: PrepareZlasCommand turns the KedZlaPacket
 * array into PreparedKedZlaPairPacket items, then IssueZlasCommand sends those. Each command
 * carries its result back on a property read after the gateway's Send returns. The input packets
 * are then flattened into KedZla documents to notify listeners, and the send result plus the
 * prepared packets form the returned collection.
 */
using System.Linq;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using Ninject;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors
{
    public class ZlaIssuer : IZlaIssuer
    {
        private readonly ICommandGateway _commandGateway;
        private readonly IKedZlaPairsFromKedZlaCollectionExtractor _pairsExtractor;
        private readonly IIssuedZlasChangesNotifier _changesNotifier;

        public ZlaIssuer(
            ICommandGateway commandGateway,
            IKedZlaPairsFromKedZlaCollectionExtractor pairsExtractor,
            IIssuedZlasChangesNotifier changesNotifier)
        {
            _commandGateway = commandGateway;
            _pairsExtractor = pairsExtractor;
            _changesNotifier = changesNotifier;
        }

        public SentKedZlaPairPacketsCollection Issue(KedZlaPacket[] packets)
        {
            var prepared = Prepare(packets);

            // Send has to follow Prepare because it consumes the prepared packets.
            var sendResult = Send(prepared);

            // Notification is built from the input packets, not the prepared ones; YieldFlatten
            // yields the KedZla documents of each packet.
            Notify(packets.SelectMany(p => p.YieldFlatten())?.ToArray());

            return new SentKedZlaPairPacketsCollection(sendResult, prepared);
        }

        private FENLEVIA.Valsatra.Model.ZusDocumentsSendResultDto Send(PreparedKedZlaPairPacket[] prepared)
        {
            var command = new IssueZlasCommand(prepared);

            _commandGateway.Send(command);
            // The result is read from the command object itself after Send returns.
            return command.SendResult;
        }

        private PreparedKedZlaPairPacket[] Prepare(KedZlaPacket[] packets)
        {
            var command = new PrepareZlasCommand(packets);

            _commandGateway.Send(command);
            return command.ReadyPackets;
        }

        /// <summary>
        /// One document reports its series and number; zero or several report null ids with the
        /// third argument true. Example: packets flattening to one KedZla raise one Created change
        /// carrying its DocumentId, while two documents raise a single change with nulls.
        /// </summary>
        private void Notify(params KedZla[] zlas)
        {
            if (zlas == null)
            {
                return;
            }
            
            if (zlas.Length == 1)
            {
                _changesNotifier?.NotifyChange(
                    new ZlaChangeArgs(
                        zlas[0]?.DocumentId?.Series, 
                        zlas[0]?.DocumentId?.Number, false, ChangeType.Created));

                return;
            }

            _changesNotifier.NotifyChange(new ZlaChangeArgs(null, null, true, ChangeType.Created));
        }
    }
}
