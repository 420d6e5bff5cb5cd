/*
 * First step of a fluent flow. It owns a container pairing the ZLA session with a document id
 * provider and passes that container to the issuing or cancelling step. Before handing documents
 * on, it reserves ids from the provider and attaches them: two per issued pair and one per
 * cancellation. Issuing also calls the ZLA API, and the next step works on the pairs that call
 * returns rather than on the input array.
 */
using FENLEVIA.Valsatra.FluentFlows.Flows.Container;
using FENLEVIA.Valsatra.Interfaces;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Session;
using System;

namespace FENLEVIA.Valsatra.FluentFlows.Flows.Session
{
    internal class FluentZlaSession : IFluentZlaSession
    {
        readonly FluentContainer _container;

        internal FluentZlaSession(IZlaSession session, IUniqueDocumentIdsProvider idsProvider)
        {
            _container = new FluentContainer(session, idsProvider);
        }

        public IFluentZlaSession Then(Action<string> callback)
        {
            // Reads the session id through AssureSession. A null anywhere along that path passes
            // null to the callback, and a null callback is skipped.
            callback?.Invoke(_container?.Session?.AssureSession()?.SessionId);

            return this;
        }

        public IFluentIssuingZlaPair AttachSeriesNumber(KedZlaPair[] pairs)
        {
            if (pairs == null)
                throw new ArgumentNullException(nameof(pairs));

            AttachIds(pairs);

            // The ids are attached before this call, so the pairs the API receives already carry
            // them.
            var issued = CreateZlaApi().AttachSeriesNumber(pairs);

            return new FluentIssuingZlaPairs(_container, issued);
        }

        private void AttachIds(KedZlaPair[] pairs)
        {
            // For 3 pairs it asks for 6 ids. Pair i takes ids[2i] for the original and ids[2i+1]
            // for the copy, so the second pair (i = 1) gets ids[2] and ids[3].
            var ids = _container.IdsProvider.Get(pairs.Length * 2); //2 Ids per pair. 

            for (int i = 0; i < pairs.Length; i++)
            {
                var pair = pairs[i];
                pair.Original.AttachId(ids[i * 2]);
                pair.Copy.AttachId(ids[(i * 2) + 1]);
            }
        }

        public IFluentCancellingZlas ForCancel(params KedAzla[] azla)
        {

            if (azla == null)
                throw new ArgumentNullException(nameof(azla));

            // Cancelling makes no API call at this point; the documents only receive ids here.
            AttachIds(azla);

            return new FluentCancellingZlas(_container, azla);
        }

        private void AttachIds(KedAzla[] azlas)
        {
            // One id per cancellation, matched to the documents by index.
            var ids = _container.IdsProvider.Get(azlas.Length);

            for (int i = 0; i < azlas.Length; i++)
            {
                azlas[i].AttachId(ids[i]);
            }
        }

        private ZlaApi CreateZlaApi()
        {
            return new ZlaApi(_container.Session);
        }

        private NotifyCancellationApi CreateCancellationApi()
        {
            return new NotifyCancellationApi(_container.Session);
        }
    }
}
