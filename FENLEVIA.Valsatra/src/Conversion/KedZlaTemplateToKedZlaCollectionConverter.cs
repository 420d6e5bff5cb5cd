/*
 * Expands one leave template into packets of KedZla documents, with one packet per payer. The
 * template's leave dates go to PeriodsDivisor, which returns an optional backward range and an
 * optional current range. Each packet holds one document for each range whose two ends are both
 * set, with the hospitalization period clipped to that range. Without a complete leave period the
 * result is empty. Without payers, a single packet is built with a null payer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Conversion
{
    public class KedZlaTemplateToKedZlaCollectionConverter
    {
        /// <summary>
        /// A null template yields an empty array rather than null.
        /// </summary>
        public IEnumerable<KedZlaPacket> Get(KedZlaTemplate template)
        {
            if (template == null)
            {
                return new KedZlaPacket[] { };
            }

            return YieldZlas(template);
        }

        private IEnumerable<KedZlaPacket> YieldZlas(KedZlaTemplate template)
        {
            ZlaPacketGenerationMetadata packetMetadata = GetGenerationMetadata(template);

            if (packetMetadata == null)
            {
                return new KedZlaPacket[] { };
            }

            // ToArray runs the per-payer projection once, so every enumeration of the result sees
            // the same packet instances.
            return YieldZlasForPayers(packetMetadata)
                ?.ToArray();
        }

        private ZlaPacketGenerationMetadata GetGenerationMetadata(KedZlaTemplate template)
        {
            // Taking .Date drops the time of day, so the divisor and the later overlap checks
            // compare whole days.
            DateTime? from = template.Leave.LeavePeriod?.From?.Date;
            DateTime? to = template.Leave.LeavePeriod?.To?.Date;

            // Both ends are required; with either one missing, no packets are produced.
            if (!from.HasValue || !to.HasValue)
            {
                return null;
            }

            var periodsDivisor = new PeriodsDivisor();

            // The divisor receives the psychiatrist flag and the stationary stay flag (each false
            // when absent), the issue date taken from the template's creation date, the leave
            // range and the optional hospitalization range. Its result supplies the backward and
            // current boundaries.
            Periods periods = periodsDivisor.DivideIntoPeriods(
                new UnfitnessPeriodData(psychiatric: template?.Physician?.IsPsychiatrist ?? false,
                    stationaryZozStay: template?.Leave?.StationaryZOZStay ?? false,
                    issueDate: template.AdditionalInfo.CreationDate.Date, leaveFrom: from.Value, leaveTo: to.Value,
                    hospitalizationFrom: template.Leave.HospitalizationPeriod?.From?.Date,
                    hospitalizationTo: template.Leave.HospitalizationPeriod?.To?.Date));

            return new ZlaPacketGenerationMetadata(
                periods.BackwardFrom,
                periods.BackwardTo,
                periods.CurrentFrom,
                periods.CurrentTo,
                template);
        }

        private IEnumerable<KedZlaPacket> YieldZlasForPayers(ZlaPacketGenerationMetadata metadata)
        {
            KedZlaTemplate template = metadata?.Template;

            // An absent or empty payer list still produces one packet, built with a null payer, so
            // at least one packet comes back once the metadata exists.
            if (template.Payers == null || !template.Payers.Any())
            {
                return new[] { CreateZlasPacketForPayer(null, metadata) };
            }

            return template.Payers
                .Select(p => CreateZlasPacketForPayer(p, metadata));
        }

        private KedZlaPacket CreateZlasPacketForPayer(ZusPayerDto payer, ZlaPacketGenerationMetadata metadata)
        {
            if (metadata?.Template == null)
            {
                return null;
            }

            KedZla backwardZla = null;
            // A range becomes a document only when both of its ends are set; otherwise that slot
            // in the packet stays null.
            if (metadata.BackwardFrom.HasValue)
            {
                if (metadata.BackwardTo.HasValue)
                {
                    backwardZla = CreateZla(payer, metadata.Template,
                        new ZusDatePeriod(metadata.BackwardFrom.Value, metadata.BackwardTo.Value),
                        GetPeriodPartInTime(metadata.BackwardFrom.Value, metadata.BackwardTo.Value,
                            metadata.Template.Leave.HospitalizationPeriod), isBackward: true);
                }
            }

            KedZla currentZla = null;
            if (metadata.CurrentFrom.HasValue)
            {
                if (metadata.CurrentTo.HasValue)
                {
                    currentZla = CreateZla(payer, metadata.Template,
                        new ZusDatePeriod(metadata.CurrentFrom.Value, metadata.CurrentTo.Value),
                        GetPeriodPartInTime(metadata.CurrentFrom.Value, metadata.CurrentTo.Value,
                            metadata.Template.Leave.HospitalizationPeriod), isBackward: false);
                }
            }

            return new KedZlaPacket(backwardZla, currentZla);
        }

        private KedZla CreateZla(ZusPayerDto payer, KedZlaTemplate template, ZusDatePeriod leavePeriod,
            ZusDatePeriod hospitalizationPeriod, bool isBackward)
        {
            // Series and number stay null at this stage.
            KedZlaIdentifier zlaIdentifier = new KedZlaIdentifier(null, null,
                ZusZlaDocumentType.Original); // we always create an original Zla here

            KedPatient patient = template.Patient;
            KedZlaData data = new KedZlaData(leavePeriod: leavePeriod, hospitalizationPeriod: hospitalizationPeriod,
                stationaryZozStay: template.Leave.StationaryZOZStay, recommendation: template.Leave.Recommendation,
                codes: template.Leave.Codes, icd10Code: template.Leave.Icd10Code?.Icd10Code,
                caretaker: template.Leave.CareTaker);
            KedPayer zlaPayer = new ZusPayerDtoToKedPayerConverter().Convert(payer);
            KedPhysician physician = template.Physician;
            KedMedicalSubject subject = template.Subject;
            // The backward document keeps the template's info unchanged, while the current one
            // drops its backward reason. Both carry the payer's DontSendInformation flag, which is
            // false when the payer is null.
            KedAdditionalInformation additionalInformation = isBackward
                ? template.AdditionalInfo.WithNotificationInformation(payer?.DontSendInformation ?? false)
                : template.AdditionalInfo?.WithoutBackwardReason()
                    .WithNotificationInformation(payer?.DontSendInformation ?? false);

            return new KedZla(insuredPayerId: null, documentId: zlaIdentifier, patient: patient, leave: data,
                payer: zlaPayer, physician: physician, subject: subject, info: additionalInformation,
                isBackward);
        }

        /// <summary>
        /// Returns the overlap of the inclusive day range from..to with sourcePeriod, or null when
        /// the source is incomplete or the two ranges do not meet. For a range of day 10 to day 20
        /// and a hospitalization of day 15 to day 25, the result is day 15 to day 20. A
        /// hospitalization of day 21 to day 25 gives null.
        /// </summary>
        private ZusDatePeriod GetPeriodPartInTime(DateTime from, DateTime to, ZusDatePeriod sourcePeriod)
        {
            if (sourcePeriod == null || sourcePeriod.From == null || sourcePeriod.To == null)
            {
                return null;
            }

            DateTime sourceFrom = sourcePeriod.From.Date;
            DateTime sourceTo = sourcePeriod.To.Date;

            if (!IsInTime(from, to, sourceFrom, sourceTo))
            {
                return null;
            }

            DateTime maxFrom = new DateTime(Math.Max(from.Ticks, sourceFrom.Ticks));
            DateTime minTo = new DateTime(Math.Min(to.Ticks, sourceTo.Ticks));

            return new ZusDatePeriod(maxFrom, minTo);
        }

        private bool IsInTime(DateTime from1, DateTime to1, DateTime from2, DateTime to2)
        {
            // Ends are inclusive, so ranges that touch on a single day count as overlapping, for
            // example day 1 to 5 and day 5 to 9.
            return (from1 <= to2) && (from2 <= to1);
        }

        /// <summary>
        /// Carries the divisor's range boundaries, together with the template, from
        /// GetGenerationMetadata into the per-payer packet builder.
        /// </summary>
        private class ZlaPacketGenerationMetadata
        {
            public DateTime? BackwardFrom { get; }

            public DateTime? BackwardTo { get; }

            public DateTime? CurrentFrom { get; }

            public DateTime? CurrentTo { get; }

            public KedZlaTemplate Template { get; }

            public ZlaPacketGenerationMetadata(DateTime? backwardFrom = null, DateTime? backwardTo = null,
                DateTime? currentFrom = null, DateTime? currentTo = null, KedZlaTemplate template = null)
            {
                BackwardFrom = backwardFrom;
                BackwardTo = backwardTo;
                CurrentFrom = currentFrom;
                CurrentTo = currentTo;
                Template = template;
            }
        }
    }
}
