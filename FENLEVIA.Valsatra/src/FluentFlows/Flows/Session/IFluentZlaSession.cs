/*
 * From the session stage a caller starts either issuing ZLA pairs or cancelling AZLAs.
 */
using System;
using FENLEVIA.Valsatra.Model.Documents;

namespace FENLEVIA.Valsatra.FluentFlows.Flows.Session
{
    public interface IFluentZlaSession
    {
        IFluentZlaSession Then(Action<string> callback);

        IFluentIssuingZlaPair AttachSeriesNumber(KedZlaPair[] pairs);

        IFluentCancellingZlas ForCancel(params KedAzla[] azla);
    }
}
