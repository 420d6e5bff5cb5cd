/*
 * Cancels zla documents by sending cancel commands through the command gateway, then tells the
 * changes notifier so listeners can react. The single form sends a CancelZlaCommand and reports
 * that series and number; the bulk form maps the ids to KedAZlaTemplate entries in one
 * CancelZlasCommand. Notification follows Send, so if Send throws, no change is announced.
 */
using System.Linq;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.API;
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using NLog;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors
{
    public class ZlaCanceller : IZlaCanceller
    {
        private readonly ICommandGateway _commandGateway;
        private readonly IIssuedZlasChangesNotifier _changesNotifier;

        public ZlaCanceller(ICommandGateway commandGateway, IIssuedZlasChangesNotifier changesNotifier)
        {
            _changesNotifier = changesNotifier;
            _commandGateway = commandGateway;
        }

        /// <summary>
        /// Example: two ids give two templates sharing the same reason and additionalInfo, sent
        /// together; an empty ids array still sends a command and notifies.
        /// </summary>
        public void CancelAllZla(KedCancelationReason reason, string additionalInfo = null, params ZlaIdDto[] ids)
        {
            var cancelations = ids
                .Select(i => new KedAZlaTemplate(i.Serie, i.Number, additionalInfo, reason))
                .ToArray();

            _commandGateway.Send(new CancelZlasCommand(cancelations));

            // Null series and number with the third argument true marks a change not tied to one
            // document, the same form ZlaIssuer uses for several documents.
            _changesNotifier?.NotifyChange(new ZlaChangeArgs(null,null, true, ChangeType.Removal));
        }

        public void CancelZla(string zlaSeries, string zlaNumber, KedCancelationReason reason, string additionalInfo = null)
        {
            _commandGateway.Send(new CancelZlaCommand(zlaSeries, zlaNumber, reason, additionalInfo));

            _changesNotifier?.NotifyChange(new ZlaChangeArgs(zlaSeries, zlaNumber, false, ChangeType.Removal));
        }
    }
}
