/*
 * Drives the preparation of ZLA documents through the backend's queries. A template becomes
 * packets, the packets become original and copy pairs, and these are validated locally or
 * previewed as XML and HTML. Template fixes the patient, payer, physician and workplace and varies
 * only the period and the disease code. Packets and Pairs wrap the two conversion queries. Each
 * test follows one path: a leave starting today, one starting in the past, invalid data, and the
 * preview.
 */
using System;
using System.Linq;
using FENLEVIA.Valsatra.Exceptions;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Validators;
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Queries;
using Xunit;

namespace Backend.Tests
{
    public class ZlaPreparationTests
    {
        /// <summary>
        /// With the default code J06 the template passes local validation, as the first test
        /// asserts. A test that changes only the code therefore sees only the errors that code
        /// brings.
        /// </summary>
        private static KedZlaTemplate Template(DateTime from, DateTime to, string icd10 = "J06")
        {
            var address = new KedAddress("00001", "Warszawa", "Polna", "1", null);
            return new KedZlaTemplate(
                new KedPatient("11111111116", null, "Jan", "Przykładowy", InsuranceProvider.Zus, new DateTime(1980, 1, 1), address),
                new KedZlaData(new ZusDatePeriod(from, to), null, false, PhysicianRecommendation.CanWalk, null, icd10, null),
                new[] { new ZusPayerDto("Firma", "5260250995") },
                new KedPhysician("1234567", "Jan", "Lekarz"),
                new KedMedicalSubject("Przychodnia", "5260250995", address),
                new KedAdditionalInformation(DateTime.Today, DateTime.Today));
        }

        private static KedZlaPacket[] Packets(BackendKernel backend, KedZlaTemplate template)
            => backend.Queries.Get<ZlaToIssueFromTemplateQuery, KedZlaPacket[]>(new ZlaToIssueFromTemplateQuery(template));

        /// <summary>
        /// Flattens every packet into its ZLAs and marks the collection as backward when any packet
        /// has a BackwardZla. It then asks for pairs with the given reason, which may be null when
        /// none is needed.
        /// </summary>
        private static KedZlaPair[] Pairs(BackendKernel backend, KedZlaPacket[] packets, string reason)
        {
            var zlas = packets.SelectMany(p => p.YieldFlatten()).ToArray();
            var collection = new KedZlaCollection(zlas, packets.Any(p => p.BackwardZla != null));
            return backend.Queries.Get<ZlaPairsToIssueFromZlasCollectionQuery, KedZlaPair[]>(
                new ZlaPairsToIssueFromZlasCollectionQuery(collection, reason));
        }

        [Fact]
        public void CurrentLeaveGivesOneValidPairWithoutAReason()
        {
            using (var backend = new BackendKernel())
            {
                // A leave that starts today needs no reason, and its single packet has no backward
                // part.
                Assert.False(backend.Queries.Get<WillNeedReasonBasedOnDateQuery, bool>(new WillNeedReasonBasedOnDateQuery(DateTime.Today)));

                KedZlaPacket[] packets = Packets(backend, Template(DateTime.Today, DateTime.Today.AddDays(5)));
                Assert.Null(Assert.Single(packets).BackwardZla);

                // Each pair holds an original and a copy, told apart by DocumentId.Type, and the
                // pair built here passes the local pair check.
                KedZlaPair pair = Assert.Single(Pairs(backend, packets, null));
                Assert.Equal(ZusZlaDocumentType.Original, pair.Original.DocumentId.Type);
                Assert.Equal(ZusZlaDocumentType.Copy, pair.Copy.DocumentId.Type);
                ZlaValidationResult result = backend.Queries.Get<ValidateKedZlaPairLocallyQuery, ZlaValidationResult>(new ValidateKedZlaPairLocallyQuery(pair));
                Assert.True(result.Success, result.Display);
            }
        }

        [Fact]
        public void BackwardLeaveNeedsAReasonThatOnlyTheBackwardPairKeeps()
        {
            using (var backend = new BackendKernel())
            {
                // Ten days back is far enough for WillNeedReasonBasedOnDateQuery to demand a
                // reason. Because the period runs to two days ahead, the one packet holds both a
                // backward and a current ZLA.
                DateTime from = DateTime.Today.AddDays(-10);
                Assert.True(backend.Queries.Get<WillNeedReasonBasedOnDateQuery, bool>(new WillNeedReasonBasedOnDateQuery(from)));

                KedZlaPacket[] packets = Packets(backend, Template(from, DateTime.Today.AddDays(2)));
                KedZlaPacket packet = Assert.Single(packets);
                Assert.NotNull(packet.BackwardZla);
                Assert.NotNull(packet.CurrentZla);

                // A reason made only of whitespace counts as empty and raises
                // EmptyBackwardReasonException.
                Assert.Throws<EmptyBackwardReasonException>(() => Pairs(backend, packets, " "));

                // With a real reason the two ZLAs give two pairs. Only the backward original keeps
                // the reason in PastLeaveIssuingReason, and the current one stays null.
                KedZlaPair[] pairs = Pairs(backend, packets, "Pacjent w szpitalu");
                Assert.Equal(2, pairs.Length);
                Assert.Equal("Pacjent w szpitalu", pairs.Single(p => p.Original.IsBackward).Original.AdditionalInfo.PastLeaveIssuingReason);
                Assert.Null(pairs.Single(p => !p.Original.IsBackward).Original.AdditionalInfo.PastLeaveIssuingReason);
            }
        }

        [Fact]
        public void LocalValidationFindsTheErrorsOfABadZlaAndOfABadPair()
        {
            using (var backend = new BackendKernel())
            {
                // Changing only the code to j6 makes local validation report exactly one entry, at
                // location IV/p8, since the rest of the template is valid.
                KedZla zla = Packets(backend, Template(DateTime.Today, DateTime.Today.AddDays(5), "j6")).Single().CurrentZla;

                ZlaValidationResult result = backend.Queries.Get<ValidateKedZlaLocallyQuery, ZlaValidationResult>(new ValidateKedZlaLocallyQuery(zla));
                Assert.False(result.Success);
                Assert.Equal("IV/p8", Assert.Single(result.Entries).LocationId);

                // A pair built from the same ZLA twice fails the pair check, which reports an
                // entry under the site Oryginał / Kopia.
                ZlaValidationResult pairResult = backend.Queries.Get<ValidateKedZlaPairLocallyQuery, ZlaValidationResult>(
                    new ValidateKedZlaPairLocallyQuery(new KedZlaPair(zla, zla)));
                Assert.False(pairResult.Success);
                Assert.Contains(pairResult.Entries, e => e.Site == "Oryginał / Kopia");
            }
        }

        [Fact]
        public void PreviewOfAZlaHoldsItsXmlAndItsHtml()
        {
            using (var backend = new BackendKernel())
            {
                KedZla zla = Packets(backend, Template(DateTime.Today, DateTime.Today.AddDays(5))).Single().CurrentZla;

                // The preview carries the raw XML, which holds the disease code. It also carries
                // an HTML rendering, which shows the patient's surname.
                XmlPreviewPackageDto preview = backend.Queries.Get<KedZlaXmlPreviewPackageQuery, XmlPreviewPackageDto>(new KedZlaXmlPreviewPackageQuery(zla));

                Assert.Contains("J06", preview.Document);
                Assert.Contains("<html", preview.Transformed, StringComparison.OrdinalIgnoreCase);
                Assert.Contains("Przykładowy", preview.Transformed);
            }
        }
    }
}
