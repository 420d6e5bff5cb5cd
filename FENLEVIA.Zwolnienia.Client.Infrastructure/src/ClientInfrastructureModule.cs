using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Persistors;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Client;
using FENLEVIA.Zwolnienia.Client.Infrastructure.ErrorHandling;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Identity;
using FENLEVIA.Zwolnienia.Client.Infrastructure.IO;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Session;
using Ninject.Modules;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure
{
    /// <summary>
    /// Binds the client's providers, persistors and services to their implementations. The session,
    /// the log and the change notifiers are shared, so every view model sees the same user and the
    /// same changes.
    /// </summary>
    public class ClientInfrastructureModule : NinjectModule
    {
        public override void Load()
        {
            // Singleton, so the whole client sees one logged-in user; a transient binding would
            // give each consumer its own separate session.
            Bind<ISession>().To<Session.Session>().InSingletonScope();
            // Bindings without a scope are transient in Ninject: every request builds a new
            // instance, so such classes must not keep state meant to be shared.
            Bind<ILoginService>().To<LoginService>();
            // A single log instance serves the whole application.
            Bind<ILog>().To<NLogLog>().InSingletonScope();
            Bind<IErrorHandler>().To<ErrorHandler>();
            Bind<IErrorTranslator>().To<ErrorTranslator>();

            // Singleton, so the place that raises a change and the views listening for it hold the
            // same notifier; separate instances would never reach each other.
            Bind<IIssuedZlasChangesNotifier>().To<IssuedZlasChangesNotifier>().InSingletonScope();
            Bind<ICertificateReader>().To<CertificateReader>();
            Bind<IIsLogicalOperatorValueAwareProvider>().To<IsLogicalOperatorValueAwareProvider>();
            Bind<IIssueRequestor>().To<IssueRequestor>();
            Bind<IKsiTextFilterToConditionsParser>().To<KsiTextFilterToConditionsParser>();
            Bind<IPueTextFilterToConditionsParser>().To<PueTextFilterToConditionsParser>();
            Bind<IMpAccountValidator>().To<MpAccountValidator>();
            Bind<IPersonIdentifierExtractor>().To<PersonIdentifierExtractor>();
            Bind<ITextIssuingZlaSuggestionsFinder>().To<TextIssuingZlaSuggestionsFinder>();
            Bind<IXmlPackageFilePersistor>().To<XmlPackageFilePersistor>();
            Bind<IZlaValidator>().To<ZlaValidator>();
            Bind<IMainPagesProvider>().To<MainPagesProvider>();

            Bind<ICodesForIcd10Provider>().To<CodesForIcd10Provider>();
            Bind<IConnectedZlasProvider>().To<ConnectedZlasProvider>();
            Bind<IDefaultLoginPageProvider>().To<DefaultLoginPageProvider>();
            Bind<IIcd10Finder>().To<Icd10Finder>();
            Bind<IIsSystemEmptyProvider>().To<IsSystemEmptyProvider>();
            Bind<IIssuedZlasProvider>().To<IssuedZlasProvider>();
            Bind<IKedZlaCollectionFromKedZlaTemplateExtractor>().To<KedZlaCollectionFromKedZlaTemplateExtractor>();
            Bind<IKedZlaPairsFromKedZlaCollectionExtractor>().To<KedZlaPairsFromKedZlaCollectionExtractor>();
            Bind<IMpValsaTraMessagesProvider>().To<MpValsatraMessagesProvider>();
            Bind<IMpWebMessagesProvider>().To<MpWebMessagesProvider>();
            Bind<INewestAvailableVersionProvider>().To<NewestAvailableVersionProvider>();
            Bind<IPatientFinder>().To<PatientFinder>();
            Bind<IPhysicianDetailsProvider>().To<PhysicianDetailsProvider>();
            Bind<IUppProvider>().To<UppProvider>();
            Bind<IUserSettingsProvider>().To<UserSettingsProvider>();
            Bind<IWillNeedBackwardReasonForDateProvider>().To<WillNeedBackwardReasonForDateProvider>();
            Bind<IWorkplacesProvider>().To<WorkplacesProvider>();
            Bind<IXmlPreviewProvider>().To<XmlPreviewProvider>();
            Bind<IZlaCancellationPossibilityProvider>().To<ZlaCancellationPossibilityProvider>();
            Bind<IZlaCancellationReasonsProvider>().To<ZlaCancellationReasonsProvider>();
            Bind<IZlaDocumentIdsProvider>().To<ZlaDocumentIdsProvider>();
            Bind<IZusProxySettingsProvider>().To<ZusProxySettingsProvider>();

            Bind<IDefaultLoginPagePersistor>().To<DefaultLoginPagePersistor>();
            Bind<IUserCertificateProvider>().To<UserCertificateProvider>();
            Bind<IUserPersistor>().To<UserPersistor>();
            // Shared, so a workplace saved on one page reaches every page listening to Changed.
            Bind<IUserSettingsPersistor>().To<UserSettingsPersistor>().InSingletonScope();
            Bind<IZlaCanceller>().To<ZlaCanceller>();
            Bind<IZlaIssuer>().To<ZlaIssuer>();
            Bind<IZusProxySettingsPersistor>().To<ZusProxySettingsPersistor>();

            Bind<IFileOpener>().To<FileOpener>();
            Bind<IHtmlFilePersistor>().To<HtmlFilePersistor>();
            Bind<IUppFilePersistor>().To<UppFilePersistor>();
        }
    }
}
