/*
 * The two flows, issuing ZLA pairs and cancelling AZLAs, let a callback see the documents, then
 * move on to the shared sendable stage.
 */
using System;
using FENLEVIA.Valsatra.FluentFlows.Flows.DocumentsToSend;
using FENLEVIA.Valsatra.Model.Documents;

namespace FENLEVIA.Valsatra.FluentFlows.Flows
{
    public interface IFluentIssuingZlaPair
    {
        IFluentIssuingZlaPair Then(Action<KedZlaPair[]> callback);

        IFluentSendableDocuments AsSendable();
    }

    public interface IFluentCancellingZlas
    {
        IFluentCancellingZlas Then(Action<KedAzla[]> callback);

        IFluentSendableDocuments AsSendable();
    }
}
