/*
 * One object implements three fluent interfaces over a fixed set of ZusKedu documents, so the same
 * instance moves from validation to sending. Validate and Send each build a new API object over
 * the container's session, store the result in a field and return this. ValidationResult and
 * Result read those fields, so they return null until the matching call has run. Then passes the
 * document array to a callback at either stage.
 */
using System;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.FluentFlows.Flows.DocumentsToSend
{
    internal class FluentSendableDocuments
        : IFluentSendableDocuments,
          IFluentSentDocuments,
          IFluentCancellationNotified
    {
        private readonly Container.FluentContainer _container;
        private readonly ZusKedu[] _kedu;

        private ZusDocumentsSendResultDto _result;
        private ZusValidationResultDto _validationResult;

        internal FluentSendableDocuments(Container.FluentContainer container, params ZusKedu[] kedu)
        {
            _container = container;
            _kedu = kedu;
        }

        IFluentSendableDocuments IFluentSendableDocuments.Validate(
            Action<ZusValidationResultDto> callback,
            IssueMode issueMode)
        {
            var api = new ValidationApi(_container.Session);
            _validationResult = api.Validate(issueMode, _kedu);
            // The callback is optional and receives the stored result, which later calls to
            // ValidationResult also return.
            callback?.Invoke(_validationResult);
            return this;
        }

        IFluentSentDocuments IFluentSendableDocuments.Send(IssueMode issueMode)
        {
            var api = new DocumentsApi(_container.Session);
            _result = api.Send(issueMode, _kedu);
            return this;
        }

        IFluentCancellationNotified IFluentSentDocuments.NotifyCancellation(
            string workplace,
            string additionalInfo)
        {
            throw new NotImplementedException();
        }

        IFluentSendableDocuments IFluentSendableDocuments.Then(
            Action<ZusKedu[]> callback)
        {
            // The callback gets the stored array itself, so any entries it replaces are what a
            // later Validate or Send uses.
            callback(_kedu);
            return this;
        }

        IFluentSentDocuments IFluentSentDocuments.Then(Action<ZusKedu[]> callback)
        {
            callback(_kedu);
            return this;
        }

        ZusDocumentsSendResultDto IFluentSentDocuments.Result()
        {
            return _result;
        }

        ZusValidationResultDto IFluentSendableDocuments.ValidationResult()
        {
            return _validationResult;
        }

        ZusDocumentCancellationNotificationResultDto IFluentCancellationNotified.Result()
        {
            return null;
        }
    }
}
