/*
 * Drives the ZLA flows of the client infrastructure against the services in StandIns. The flows
 * are: finding the patient, validating and sending a new ZLA, listing and filtering issued ones,
 * rendering previews and the UPP, and cancelling. Template builds one fixed ZLA draft for the
 * PESEL the service data knows. Issue turns that draft into packets, sends them and returns the
 * new document's series and number. Each test logs in through its own ClientKernel and issues its
 * own ZLA first, so no test relies on another's documents, though all of them add to the service's
 * shared state.
 */
using System;
using System.Linq;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// Issuing, browsing, preview, cancelling and the UPP from the client infrastructure's providers
    /// and persistors, on ZLAs issued to the ZUS stand-in.
    /// </summary>
    [Collection(StandIns.Collection)]
    public class IssuingJobsTests
    {
        /// <summary>
        /// The insured person's PESEL. The service must know it, together with the two payers the
        /// issuing test counts.
        /// </summary>
        private const string Pesel = "85050512347";
        private readonly StandIns _standIns;

        public IssuingJobsTests(StandIns standIns)
        {
            _standIns = standIns;
        }

        /// <summary>
        /// Only the ICD-10 code can vary. Everything else is fixed: a leave period from today to
        /// five days on, one payer, the physician of the test certificate, and a medical subject
        /// with its own NIP.
        /// </summary>
        internal static KedZlaTemplate Template(string icd10 = "J06")
        {
            var address = new KedAddress("00950", "Warszawa", "Polna", "3", null);
            return new KedZlaTemplate(
                new KedPatient(Pesel, null, "Piotr", "Wiśniewski", InsuranceProvider.Zus, new DateTime(1985, 5, 5), address),
                new KedZlaData(new ZusDatePeriod(DateTime.Today, DateTime.Today.AddDays(5)), null, false, PhysicianRecommendation.CanWalk, null, icd10, null),
                new[] { new ZusPayerDto("Budex Sp. z o.o.", "1130004444") },
                new KedPhysician("1234567", "Jan", "Kowalski"),
                new KedMedicalSubject("Przychodnia Lipowa", "5260001111", new KedAddress("00001", "Warszawa", "Lipowa", "7", null)),
                new KedAdditionalInformation(DateTime.Today, DateTime.Today));
        }

        /// <summary>
        /// Issues one ZLA for the registry's insured person and gives back its number.
        /// </summary>
        private static ZlaIdDto Issue(ClientKernel client)
        {
            // The extractor splits the draft into packets. The Single call below expects exactly
            // one packet back from sending.
            var packets = client.Get<IKedZlaCollectionFromKedZlaTemplateExtractor>().Extract(Template());
            var sent = client.Get<IZlaIssuer>().Issue(packets);
            // The series and number are read from the sent packet's original document.
            var id = sent.Packets.Single().Current.Original.DocumentId;
            return new ZlaIdDto(id.Series, id.Number);
        }

        [Fact]
        public void Issuing_FindsThePatientValidatesAndSendsThePair()
        {
            using (var client = new ClientKernel(_standIns).LoggedIn(_standIns))
            {
                // The patient lookup must return two payers from the service, not just the one
                // written into the template.
                Assert.Equal(2, client.Get<IPatientFinder>().Get(new ZusInsuredPerson(Pesel)).Payers.Length);
                Assert.NotEmpty(client.Get<ITextIssuingZlaSuggestionsFinder>().Find(Pesel));
                Assert.Contains(client.Get<IIcd10Finder>().Find("J06").Results, c => c.Code.StartsWith("J06"));
                Assert.NotNull(client.Get<ICodesForIcd10Provider>().Get("J06", DateTime.Today, new ZusInsuredPerson(Pesel)));
                // Asking for two document ids must give two distinct ones.
                Assert.Equal(2, client.Get<IZlaDocumentIdsProvider>().Get(2).Distinct().Count());

                var packets = client.Get<IKedZlaCollectionFromKedZlaTemplateExtractor>().Extract(Template());
                // YieldFlatten unfolds each packet into the ZLAs it carries, so every one of them
                // goes through local validation.
                var zlas = packets.SelectMany(p => p.YieldFlatten()).ToArray();
                Assert.Empty(client.Get<IZlaValidator>().ValidateLocally(zlas).Errors);
                // A leave starting today needs no backward-dating reason.
                Assert.False(client.Get<IWillNeedBackwardReasonForDateProvider>().Determine(DateTime.Today));

                // The handler is attached before Issue, so the Created change is captured by the
                // time Issue returns.
                ZlaChangeArgs change = null;
                client.Get<IIssuedZlasChangesNotifier>().Changed += a => change = a;
                var sent = client.Get<IZlaIssuer>().Issue(packets);

                // Every send entry must be valid. Otherwise its ErrorDescription becomes the
                // assertion message.
                Assert.All(sent.SendResult.Entries, e => Assert.True(e.IsValid, e.ErrorDescription));
                var issued = sent.Packets.Single().Current.Original.DocumentId;
                Assert.False(string.IsNullOrEmpty(issued.Number));
                Assert.Equal(ChangeType.Created, change.Type);
                Assert.Equal(issued.Series, change.ZlaSerie);
                Assert.Equal(issued.Number, change.ZlaNumber);
            }
        }

        [Fact]
        public void IssuedZla_IsListedForThePatientAndFoundByTheQuickFilterOnly()
        {
            using (var client = new ClientKernel(_standIns).LoggedIn(_standIns))
            {
                var id = Issue(client);
                var issued = client.Get<IIssuedZlasProvider>();

                var forInsured = issued.GetZlaForInsured(new ZusInsuredPerson(Pesel), new ZusPagination(0, 50), AccessContext.ReadOnly);
                Assert.Contains(forInsured.Results, z => z.Id.Number == id.Number);
                Assert.Equal(Pesel, issued.GetKsiZlaDetails(id, AccessContext.ReadOnly).Zla.Patient.Pesel);

                // The quick filter "kowal" finds the new ZLA, while "nowak" must not return it.
                var found = issued.GetKsi(new ZusPagination(0, 50), ZusZlaKsiSorting.Default, client.Get<IKsiTextFilterToConditionsParser>().Parse("kowal"));
                Assert.Contains(found.Results, z => z.Id.Number == id.Number);
                var other = issued.GetKsi(new ZusPagination(0, 50), ZusZlaKsiSorting.Default, client.Get<IKsiTextFilterToConditionsParser>().Parse("nowak"));
                // Results may be null when nothing matches, so an empty array stands in for the
                // check.
                Assert.DoesNotContain(other.Results ?? new ZlaDto[0], z => z.Id.Number == id.Number);

                // The PUE list is filtered by the patient's family name from the template.
                var pue = issued.GetPue(new ZusPagination(0, 50), new ZusZlaPueSorting(), client.Get<IPueTextFilterToConditionsParser>().Parse("Wiśniewski"));
                Assert.Contains(pue.Results, z => z.Id.Number == id.Number);
            }
        }

        [Fact]
        public void Preview_RendersTheZlaAndItsUppAsHtml()
        {
            using (var client = new ClientKernel(_standIns).LoggedIn(_standIns))
            {
                var id = Issue(client);

                var zla = client.Get<IIssuedZlasProvider>().GetPueZlaDetails(id);
                // The preview transforms the ZLA's XML, and the output must contain the patient's
                // name.
                var preview = client.Get<IXmlPreviewProvider>().Get(zla);
                Assert.Contains("Wiśniewski", preview.Transformed);

                var upp = client.Get<IUppProvider>().Get(id, DocumentKind.ZLA);
                Assert.False(string.IsNullOrWhiteSpace(upp));
                // The UPP comes back as a non-empty string. The same preview provider renders it
                // to HTML, checked without regard to case.
                Assert.Contains("<html", client.Get<IXmlPreviewProvider>().Get(upp).Transformed, StringComparison.OrdinalIgnoreCase);
            }
        }

        [Fact]
        public void Cancelling_IsPossibleOnceAndTellsTheListToReload()
        {
            using (var client = new ClientKernel(_standIns).LoggedIn(_standIns))
            {
                var id = Issue(client);
                var reason = client.Get<IZlaCancellationReasonsProvider>().Get().First();
                Assert.NotNull(client.Get<IConnectedZlasProvider>().Get(id));
                // Before cancelling, the possibility list for this ZLA holds one entry that allows
                // cancelling.
                Assert.True(client.Get<IZlaCancellationPossibilityProvider>().Get(id).Single().CanCancel);

                ZlaChangeArgs change = null;
                client.Get<IIssuedZlasChangesNotifier>().Changed += a => change = a;
                // The first offered reason is used with a free-text comment. The handler then
                // receives a Removal change with Many set.
                client.Get<IZlaCanceller>().CancelAllZla(new KedCancelationReason(reason.Code, reason.Name), "pomyłka", id);

                Assert.Equal(ChangeType.Removal, change.Type);
                Assert.True(change.Many);
                // After the cancel, the same ZLA can no longer be cancelled.
                Assert.False(client.Get<IZlaCancellationPossibilityProvider>().Get(id).Single().CanCancel);
            }
        }
    }
}
