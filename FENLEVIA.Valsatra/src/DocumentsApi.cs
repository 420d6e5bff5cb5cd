/*
 * Sends a batch of ZusKedu documents over the remote channel and returns a results DTO. The public
 * Send converts each input into a proxy document with the factory. The private overload then makes
 * a single wyslijDokumenty call under the base class's SessionId, which fills two out values: a
 * validation result and the per-package send results. Validation is checked before the send
 * results are handled and deserialized.
 */
using System;
using System.Linq;
using FENLEVIA.Valsatra.Api;
using FENLEVIA.Valsatra.Exceptions;
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.Serialization.Responses;
using FENLEVIA.Valsatra.Serialization.Serializers;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Valsatra.Factories;

namespace FENLEVIA.Valsatra
{
    /// <summary>
    /// VALSATRA API for ZUSKEDU.
    /// </summary>
    public class DocumentsApi : BaseValsatraSessionAwareApi
    {
        private readonly ValsaTraApiDocumentFactory _documentFactory = new ValsaTraApiDocumentFactory();
        private readonly ZusSendingDocumentResultsXmlSerializer _resultSerializer = new ZusSendingDocumentResultsXmlSerializer();
        private readonly ZlaDocumentIdentifierSerializer _documentIdSerializer = new ZlaDocumentIdentifierSerializer();

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentsApi" /> class.
        /// </summary>
        /// <param name="session">A non-active session.</param>
        public DocumentsApi(IZlaSession session) : base(session, true)
        {
        }

        #region Public Methods

        #region Send

        /// <summary>
        /// Sends the specified documents to ZUS via ZLA API.
        /// </summary>
        /// <param name="issueMode">Issue mode.</param>
        /// <param name="documents">Documents to send.</param>
        /// <returns>Sending document results.</returns>
        /// <exception cref="ValsaTraValidationException">If documents do not pass internal ZLA API validation.</exception>
        public ZusDocumentsSendResultDto Send(IssueMode issueMode, params ZusKedu[] documents)
        {
            // A null input stays null here, and an empty array maps to an empty one. The private
            // overload rejects both.
            var valsatraDocuments = documents?.Select(d => _documentFactory.Create(d)).ToArray();

            // The argument is a docTypeRef_Dokument[], so this call resolves to the private
            // overload rather than recursing.
            return Send(issueMode, valsatraDocuments);


        }

        private ZusDocumentsSendResultDto Send(IssueMode issueMode = IssueMode.Live,
           params docTypeRef_Dokument[] documents)
        {
            // An empty array is rejected with the same ArgumentNullException as null.
            if (documents == null || !documents.Any())
            {
                throw new ArgumentNullException(nameof(documents));
            }


            // The compiler cannot tell whether the lambda below ever runs, so these locals need
            // initial values before they are read after the call.
            docTypeRef_RezultatWalidacji validationResult = null;
            docTypeRef_kmdk_RezultatWysylkiPakietu[] sendResult = null;

            var result = InvokeProxy(zuschannelgabinetowezla => zuschannelgabinetowezla.wyslijDokumenty(
                SessionId,
                issueMode.ToValsaTraApi(),
                documents,
                out validationResult,
                out sendResult));

            
            // The validation result is checked before the send results are used.
            CheckValidationResult(validationResult);

            var response = HandleResponse(sendResult, result);

            return DeserializeSendResult(response);
        }
        private ZusDocumentsSendResultDto DeserializeSendResult(
            docTypeRef_kmdk_RezultatWysylkiPakietu[] sendResult)
        {
            // A null send result yields a null DTO instead of an exception.
            if (sendResult == null)
            {
                return null;
            }

            return _resultSerializer.Deserialize(sendResult);

        }
        #endregion

        #endregion
    }
}
