using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Zwolnienia.API.Commands;
using FENLEVIA.Zwolnienia.API.Exceptions;
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Presentation;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Storage;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;
using Xunit;
using ZusService;

namespace Backend.Tests
{
    /// <summary>
    /// The jobs that reach the insurer's service, through a kernel from BackendModule whose stored
    /// proxy settings point at the ZusService stand-in hosted here on a free local port.
    /// </summary>
    public class ZusJobsTests : IDisposable
    {
        private const string Login = "jan";
        private const string Password = "mp-pass";
        private const string Pesel = "85050512347";

        private readonly SoapHost _zus;
        private readonly BackendKernel _backend;

        public ZusJobsTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            _zus = new SoapHost(new ZusServiceState(ZusRegistry.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZusData.xml"))), port);
            _zus.Start();

            string path = BackendKernel.NewStoragePath();
            new ProxySettingsStorage(path).Save(new ProxySettings { ServiceUrl = _zus.Url });
            _backend = new BackendKernel(path);
            _backend.Commands.Send(new CreateUserCommand(Login, Password, "cert-pass",
                BackendKernel.CreatePfx("CN=Jan Kowalski", "cert-pass"), "CN=Jan Kowalski"));
        }

        public void Dispose()
        {
            _backend.Dispose();
            _zus.Dispose();
        }

        private TResult Get<TQuery, TResult>(TQuery query) where TQuery : FENLEVIA.Zwolnienia.API.ICqrsQuery<TResult>
            => _backend.Queries.Get<TQuery, TResult>(query);

        private ZusWorkplaceDto LogInAtSecondWorkplace()
        {
            var login = new LoginCommand(Login, Password);
            _backend.Commands.Send(login);
            Assert.True(login.Success);

            ZusWorkplaceDto workplace = Get<PhysicianWorkplacesQuery, WorkplacesDto>(new PhysicianWorkplacesQuery()).Workplaces[1];
            _backend.Commands.Send(new SaveSettingsCommand(Login, new UserSettingsDto { Workplace = workplace, Username = Login }));
            return workplace;
        }

        [Fact]
        public void LoginNeedsAKnownUserAndItsPasswordAndOpensTheSessionOfThePhysician()
        {
            Assert.Throws<UserNotFoundException>(() => _backend.Commands.Send(new LoginCommand("anna", Password)));
            var wrong = new LoginCommand(Login, "wrong");
            _backend.Commands.Send(wrong);
            Assert.False(wrong.Success);

            ZusWorkplaceDto workplace = LogInAtSecondWorkplace();

            ZlaPhysicianDetailsDto physician = Get<PhysicianDetailsQuery, ZlaPhysicianDetailsDto>(new PhysicianDetailsQuery());
            Assert.Equal("1234567", physician.Physician.Npwz);
            WorkplacesDto workplaces = Get<PhysicianWorkplacesQuery, WorkplacesDto>(new PhysicianWorkplacesQuery());
            Assert.Equal(2, workplaces.Workplaces.Length);
            Assert.True(workplace.IsSameAs(workplaces.Current));
        }

        [Fact]
        public void IssuedZlaIsListedReadAndCancelled()
        {
            ZusWorkplaceDto workplace = LogInAtSecondWorkplace();
            var person = new ZusInsuredPerson(Pesel);

            ZlaCompoundPatientSuggestionDto patient = Get<FindPatientQuery, ZlaCompoundPatientSuggestionDto>(new FindPatientQuery(person));
            Assert.Equal("Piotr", patient.Person.GivenName);
            Assert.Equal(3, Get<ZlaIssuingSuggestionsQuery, ZlaFlatSuggestionDto[]>(new ZlaIssuingSuggestionsQuery(person)).Length);
            Assert.Contains(Get<Icd10Query, ZlaPaginatedResultDto<ZusStatisticalDiseaseCodeDto>>(new Icd10Query("I1")).Results, c => c.Code == "I10");
            Assert.NotNull(Get<ZusDiseaseLetterCodeQuery, ZusDiseaseLetterCodeDto>(new ZusDiseaseLetterCodeQuery("I10", DateTime.Today, person)));

            var address = patient.Person.Address[0];
            var template = new KedZlaTemplate(
                new KedPatient(Pesel, null, "Piotr", "Wiśniewski", InsuranceProvider.Zus, (ZusDate)null,
                    new KedAddress(address.PostalCode, address.City, address.Street, address.HouseNo, address.FlatNo)),
                new KedZlaData(new ZusDatePeriod(DateTime.Today, DateTime.Today.AddDays(6)), null, false, PhysicianRecommendation.ShouldRest, null, "I10", null),
                new[] { patient.Payers[0] },
                new KedPhysician("1234567", "Jan", "Kowalski"),
                new KedMedicalSubject(workplace.Name, workplace.Nip, new KedAddress(workplace.PostalCode, workplace.City, workplace.Street, workplace.HouseNo, workplace.FlatNo)),
                new KedAdditionalInformation(DateTime.Today, DateTime.Today));
            KedZlaPacket[] packets = Get<ZlaToIssueFromTemplateQuery, KedZlaPacket[]>(new ZlaToIssueFromTemplateQuery(template));

            Assert.Equal(3, Get<ZlaDocumentIdsQuery, string[]>(new ZlaDocumentIdsQuery(3)).Distinct().Count());

            var prepare = new PrepareZlasCommand(packets);
            _backend.Commands.Send(prepare);
            KedZlaPair prepared = prepare.ReadyPackets[0].Current;
            ZusValidationResultDto online = Get<ValidateKedZlaOnlineQuery, ZusValidationResultDto>(
                new ValidateKedZlaOnlineQuery(new[] { prepared.Original, prepared.Copy }, true));
            Assert.True(online.Status != ValidationResultStatus.Negative, online.Display);
            var issue = new IssueZlasCommand(prepare.ReadyPackets);
            _backend.Commands.Send(issue);
            Assert.All(issue.SendResult.Entries, e => Assert.True(e.IsValid, e.ErrorDescription));

            KedZlaIdentifier issuedId = prepared.Original.DocumentId;
            var id = new ZlaIdDto(issuedId.Series, issuedId.Number);
            ZlaPaginatedResultDto<ZlaDto> pue = Get<PueZlasQuery, ZlaPaginatedResultDto<ZlaDto>>(new PueZlasQuery(new ZusPagination(0, 10),
                null, new ZusZlaPueFiltering(FilterLogicalConjuctionOperator.And), AccessContext.Search));
            Assert.Contains(pue.Results, z => z.Id.Number == id.Number);
            Assert.Equal(1, Get<KsiZlasQuery, ZlaPaginatedResultDto<ZlaDto>>(new KsiZlasQuery(new ZusPagination(0, 10),
                ZusZlaKsiSorting.Default, null, AccessContext.Search)).TotalCount);
            Assert.Equal(1, Get<ZlasForInsuredQuery, ZlaPaginatedResultDto<ZlaDto>>(new ZlasForInsuredQuery(person, new ZusPagination(0, 10), AccessContext.Issuing)).TotalCount);
            Assert.Equal("I10", Get<PueZlaDetailsQuery, KedZla>(new PueZlaDetailsQuery(id, AccessContext.IssueDetails)).Leave.Icd10Code.Icd10Code);
            Assert.NotNull(Get<KsiZlaDetailsQuery, ProcessedZlaDto>(new KsiZlaDetailsQuery(id, AccessContext.IssueDetails)));
            string upp = Get<UppQuery, string>(new UppQuery(id, DocumentKind.ZLA));
            XmlPreviewPackageDto uppPreview = Get<UppXmlPreviewPackageQuery, XmlPreviewPackageDto>(new UppXmlPreviewPackageQuery(upp));
            Assert.Equal(upp, uppPreview.Document);
            Assert.Contains("<html", uppPreview.Transformed, StringComparison.OrdinalIgnoreCase);
            Assert.NotNull(Get<ConnectedZlasQuery, ZusConnectedZlaDto[]>(new ConnectedZlasQuery(id)));

            ZusCancellationReasonDto reason = Get<ZlaCancellationReasonsQuery, ZusCancellationReasonDto[]>(new ZlaCancellationReasonsQuery()).First();
            Assert.True(Get<ZlaCancellationPossibilityQuery, ZusCancellationPossibilityDto[]>(new ZlaCancellationPossibilityQuery(id)).Single().CanCancel);
            _backend.Commands.Send(new CancelZlaCommand(id.Serie, id.Number, new KedCancelationReason(reason.Code, reason.Name), "Pomyłka"));
            Assert.False(Get<ZlaCancellationPossibilityQuery, ZusCancellationPossibilityDto[]>(new ZlaCancellationPossibilityQuery(id)).Single().CanCancel);
        }
    }
}
