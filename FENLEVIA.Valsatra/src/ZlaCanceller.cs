/*
 * Cancels issued documents identified by series and number. Each template becomes a cancelling
 * document for the physician, dated today. Ids are fetched and attached, and the documents are
 * converted, validated and sent in live mode. A cancellation notification is then sent when
 * requested. Each document is returned together with its converted form and the UPP that the send
 * response reports for its id.
 */
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Valsatra.Exceptions;
using FENLEVIA.Valsatra.FluentBuilders;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.Session;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra
{
    public class ZlaCanceller
    {
        /// <summary>
        /// Zwraca też poszczególne UPP
        /// </summary>
        public IEnumerable<(KedAzla docObj, ZusKedu docXml, string docUpp)> CancelValsatra(IZlaSession session, KedPhysician physician, string physicianWorkplaceCity, KedAZlaTemplate[] templates, bool notify = true)
        {
            // One cancelling document per template, in template order. The cancellation date is
            // today's local date.
            var docs = templates.Select(template =>
                new ZlaBuilder()
                    .CreateNewAZla(template.ZlaSeries, template.ZlaNumber)
                    .ByPhysician(physician)
                    .Canceling(new KedCancelation(template.Reason, new ZusDate(DateTime.Today)))
                    .Build()).ToArray();

            var idsApi = new DocumentsIdsApi(session);
            var ids = idsApi.GetDocumentIds(docs.Length);

            for (var i = 0; i < ids.Length; i++)
            {
                // ids[i] goes to docs[i], which keeps documents aligned with templates.
                docs[i].AttachId(ids[i]);
            }

            var azlaToKeduDocumentConverter = new KedAZlaToKeduDocumentConverter(session.CreateSignatureProvider());
            var kedus = docs.Select(a => azlaToKeduDocumentConverter.Convert(a, true)).ToArray();

            var vApi = new ValidationApi(session);
            var validationResult = vApi.Validate(IssueMode.Live, kedus);
            // A negative result throws before anything is sent or notified.
            if (validationResult.Status == ValidationResultStatus.Negative)
            {
                throw new KeduValidationException(new[] { validationResult });
            }

            var documentsApi = new DocumentsApi(session);
            var response = documentsApi.Send(IssueMode.Live, kedus);

            if (notify)
            {
                // The additional information comes from the first template only, but it is sent
                // together with the series and number of every template.
                NotifyZlaCancellation(session, templates.First().AdditionalInfoFromPhysician, physicianWorkplaceCity,
                    templates.Select(t => new ZlaIdDto(t.ZlaSeries, t.ZlaNumber)).ToArray());
            }

            // Maps each sent id to its UPP by pairing an entry's Ids and Upp by position. For
            // example, Ids [a, b] with a null Upp give {a: null, b: null}. An id repeated across
            // entries makes ToDictionary throw.
            var upps = response.Entries.SelectMany(x => x.Ids.Zip(x.Upp ?? Enumerable.Repeat((string)null, x.Ids.Count()), Tuple.Create)).ToDictionary(x => x.Item1, x => x.Item2);
            // The result is deferred: the UPP lookup by document id runs only when the sequence is
            // enumerated. A document whose id is absent from the response throws at that point.
            return docs.Zip(kedus, (x, y) => (x, y, upps[x.Id]));
        }

        /// <summary>
        /// Sends only the notification, with no cancelling document. CancelValsatra calls it when
        /// notify is true.
        /// </summary>
        public ZusDocumentCancellationNotificationResultDto NotifyZlaCancellation(IZlaSession session, string additionalInfo, string physicianWorkplaceCity, ZlaIdDto[] zlas)
        {
            var notifyApi = new NotifyCancellationApi(session);
            return notifyApi.NotifyCancellation(additionalInfo, physicianWorkplaceCity, zlas);
        }
    }
}
