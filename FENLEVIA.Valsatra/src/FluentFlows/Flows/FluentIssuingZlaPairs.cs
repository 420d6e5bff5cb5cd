/*
 * Holds the ZLA pairs returned by the series-number call and turns them into KEDU documents for
 * sending. Each pair becomes two documents, original first and copy second. This is the same order
 * in which FluentZlaSession attached their ids. Then passes the stored array to a callback and
 * keeps the chain going.
 */
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Valsatra.FluentFlows.Flows;
using FENLEVIA.Valsatra.FluentFlows.Flows.Container;
using FENLEVIA.Valsatra.FluentFlows.Flows.DocumentsToSend;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FENLEVIA.Valsatra.FluentFlows.Flows
{
    class FluentIssuingZlaPairs : IFluentIssuingZlaPair
    {
        readonly FluentContainer _container;
        readonly KedZlaPair[] _issued;

        internal FluentIssuingZlaPairs(FluentContainer container, params KedZlaPair[] issued)
        {
            _container = container;
            _issued = issued;
        }

        public IFluentIssuingZlaPair Then(Action<KedZlaPair[]> callback)
        {
            // The callback receives the stored array itself, so any change it makes to the pairs
            // is seen by a later AsSendable.
            callback(_issued);

            return this;
        }

        public IFluentSendableDocuments AsSendable()
        {
            var converter = new KedZlaToKeduDocumentConverter(_container.Session.CreateSignatureProvider());

            // For two pairs the result is four documents: original 1, copy 1, original 2, copy 2.
            // A null array gives null.
            var kedu = _issued?.SelectMany(i => YieldKedu(converter, i))?.ToArray();

            return new FluentSendableDocuments(_container, kedu);
        }

        IEnumerable<ZusKedu> YieldKedu(KedZlaToKeduDocumentConverter converter, KedZlaPair pair)
        {
            yield return converter.Convert(pair.Original, true);
            yield return converter.Convert(pair.Copy, true);
        }
    }
}
