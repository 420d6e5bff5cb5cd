/*
 * Describes the stages of sending documents: a sendable stage that can validate and then send, a
 * sent stage that can notify cancellation, and a last stage that returns the notification result.
 * Each Then passes the documents to a callback and returns the same stage.
 */
using System;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.FluentFlows.Flows.DocumentsToSend
{
    public interface IFluentSendableDocuments
    {
        IFluentSendableDocuments Validate(Action<ZusValidationResultDto> callback, IssueMode issueMode);

        IFluentSentDocuments Send(IssueMode issueMode);

        IFluentSendableDocuments Then(Action<ZusKedu[]> callback);

        ZusValidationResultDto ValidationResult();
    }

    public interface IFluentSentDocuments
    {
        IFluentCancellationNotified NotifyCancellation(string workplace, string additionalInfo);

        IFluentSentDocuments Then(Action<ZusKedu[]> callback);

        ZusDocumentsSendResultDto Result();
    }

    public interface IFluentCancellationNotified
    {
        ZusDocumentCancellationNotificationResultDto Result();
    }
}
