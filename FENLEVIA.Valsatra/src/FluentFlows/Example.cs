/*
 * Shows three ways to chain the fluent ZLA API. Each chain starts with Create, which wraps the
 * FluentZla's one shared session together with a fresh document id provider. The chain then
 * attaches ids to the documents, converts them to KEDU documents and ends with a send, a
 * validation, or a validation followed by a send. Issuing goes through AttachSeriesNumber, while
 * cancelling goes through ForCancel, and both reach AsSendable next.
 */
using FENLEVIA.Valsatra.FluentFlows.Flows.Container;
using FENLEVIA.Valsatra.FluentFlows.Flows.Session;
using FENLEVIA.Valsatra.Infrastructure;
using FENLEVIA.Valsatra.Interfaces;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.NumberProvider;
using FENLEVIA.Valsatra.Serialization.Serializers;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Valsatra.Signature;

namespace FENLEVIA.Valsatra.FluentFlows
{
    public class Example
    {
        public void IssueNewZlaPair()
        {
            KedZlaPair zlaPair = null;

            // Each FluentZla builds a single ZlaSession from these two arguments, and every Create
            // call below shares that session.
            var flow = new FluentZla(
                signatureProvider: new SoapSignatureProvider(),
                storage: new InMemoryZlaSessionStorage()
            );

            // AttachSeriesNumber takes two ids per pair from the id provider and calls the ZLA API
            // before AsSendable converts anything.
            flow.Create()
                .AttachSeriesNumber(new KedZlaPair[] { zlaPair })
                .AsSendable()
                .Send(IssueMode.Live)
                .Result();


            //Walidacja przed wysyłką
            flow.Create()
                .AttachSeriesNumber(new KedZlaPair[] { zlaPair })
                .AsSendable()
                .Validate(null, IssueMode.Live)
                .ValidationResult();

            //Walidacja i wysyłka
            flow.Create()
                .AttachSeriesNumber(new KedZlaPair[] { zlaPair })
                .AsSendable()
                .Validate(null, IssueMode.Live)
                .Send(IssueMode.Live)
                .Result();
        }

        private void DoSthWithIssuedPair(KedZlaPair[] obj)
        {

        }


        public void CancelZla()
        {
            KedAzla azla = null;


            var flow = new FluentZla(
                signatureProvider: new SoapSignatureProvider(),
                storage: new InMemoryZlaSessionStorage()
            );

            // ForCancel takes one id per cancellation document and makes no API call.
            // NotifyCancellation comes after Send in the same chain.
            flow.Create()
                .ForCancel(azla)
                .AsSendable()
                .Send(IssueMode.Live)
                .NotifyCancellation("Cholerzyn", "Coś tam jeszcze dopisałem na zwolnieniu")
                .Result();
        }

        private void DoSthWithCancelled(KedAzla[] obj)
        {

        }
    }


}
