/*
 * Holds cancellation documents that already carry ids and turns them into KEDU documents ready to
 * send. AsSendable converts each document with a signature provider taken from the shared
 * container's session. Then hands the same array to a callback and keeps the chain going.
 */
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Valsatra.FluentFlows.Flows;
using FENLEVIA.Valsatra.FluentFlows.Flows.Container;
using FENLEVIA.Valsatra.FluentFlows.Flows.DocumentsToSend;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using System;
using System.Linq;
using System.Text;

namespace FENLEVIA.Valsatra.FluentFlows.Flows
{
    public class FluentCancellingZlas : IFluentCancellingZlas
    {
        readonly FluentContainer _container;
        readonly KedAzla[] _cancelled;

        internal FluentCancellingZlas(FluentContainer container, params KedAzla[] cancelled)
        {
            _container = container;
            _cancelled = cancelled;
        }

        public IFluentSendableDocuments AsSendable()
        {
            // A new signature provider is requested from the session on every AsSendable call, and
            // each call converts the documents again.
            var converter = new KedAZlaToKeduDocumentConverter(_container.Session.CreateSignatureProvider());

            // A null array gives a null KEDU array, not an empty one. Output order matches input
            // order.
            var kedu = _cancelled?.Select(azla => converter.Convert(azla, true))?.ToArray();

            return new FluentSendableDocuments(_container, kedu);
        }

        public IFluentCancellingZlas Then(Action<KedAzla[]> callback)
        {
            callback(_cancelled);

            return this;
        }
    }
}
