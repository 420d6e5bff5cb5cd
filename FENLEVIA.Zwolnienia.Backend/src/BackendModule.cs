/*
 * Ninject module wiring the back end: Load binds gateways, storage, sessions and handlers, with
 * every storage class built from the one path given at construction. Storage and session objects
 * are singletons, so every consumer in the kernel shares their state, while gateways, identity
 * helpers and handlers get a new instance on each resolution, Ninject's default. Handlers are
 * found by reflection over this assembly instead of being bound one by one, so a new handler class
 * needs no change here.
 */
using System;
using System.Linq;
using EHR.Identity.Client;
using FENLEVIA.Valsatra.Infrastructure;
using FENLEVIA.Valsatra.Session;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;
using FENLEVIA.Zwolnienia.Backend.InnerServices;
using FENLEVIA.Zwolnienia.Backend.Interface;
using FENLEVIA.Zwolnienia.Backend.Storage;
using FENLEVIA.Zwolnienia.Backend.Vendor;
using Ninject.Modules;

namespace FENLEVIA.Zwolnienia.Backend
{
    /// <summary>
    /// The in-process back end: gateways, a handler for every query and command, local storage
    /// under the storage path, and the ZLA session.
    /// </summary>
    public class BackendModule : NinjectModule
    {
        /// <summary>
        /// Must equal the name of the storage classes' constructor parameter, because
        /// WithConstructorArgument matches by parameter name; renaming that parameter makes
        /// resolution fail.
        /// </summary>
        private const string _storagePathArgument = "storagePath";
        private readonly string _storagePath;

        public BackendModule(string storagePath)
        {
            _storagePath = storagePath;
        }

        public override void Load()
        {
            // These calls only register bindings; nothing is created until a service is requested
            // from the kernel.
            BindGateways();
            BindStorage();
            BindSessions();
            BindHandlers();
        }

        private void BindGateways()
        {
            Bind<IQueryGateway>().To<QueryGateway>();
            Bind<ICommandGateway>().To<CommandGateway>();
        }

        private void BindStorage()
        {
            // InSingletonScope gives one instance per kernel, so each of the four storages is
            // created once, all with the same storage path.
            Bind<IUserStorage>().To<UserStorage>().InSingletonScope()
                .WithConstructorArgument(_storagePathArgument, _storagePath);
            Bind<IUserSettingsStorage>().To<UserSettingsStorage>().InSingletonScope()
                .WithConstructorArgument(_storagePathArgument, _storagePath);
            Bind<IDefaultLoginPageStorage>().To<DefaultLoginPageStorage>().InSingletonScope()
                .WithConstructorArgument(_storagePathArgument, _storagePath);
            Bind<IProxySettingsStorage>().To<ProxySettingsStorage>().InSingletonScope()
                .WithConstructorArgument(_storagePathArgument, _storagePath);
        }

        private void BindSessions()
        {
            // One ZusProxyConfiguration instance serves both interfaces, so a proxy URL updated
            // through IZusProxySettingsPersistor is what IZusProxyConfiguration readers see.
            Bind<IZusProxyConfiguration, IZusProxySettingsPersistor>().To<ZusProxyConfiguration>().InSingletonScope();
            Bind<IZlaSessionStorage>().To<InMemoryZlaSessionStorage>().InSingletonScope();
            // The ZLA and MP sessions are singletons, so a session opened by one handler instance
            // stays available to the handler instances built for later commands and queries.
            Bind<IZlaSession>().To<ZlaSession>().InSingletonScope();

            // No scope is given for these two, so each resolution creates a new instance.
            Bind<IIdentityCredentialsProvider>().To<EmbededResourceIdentityCredentialsProvider>();
            Bind<IIdentityTokenRequestor>().To<IdentityTokenRequestor>();
            Bind<IMpSession>().To<MpSession>().InSingletonScope();
        }

        /// <summary>
        /// Every handler class of this assembly is bound to each handler interface it implements;
        /// the gateways build one per call with its command or query.
        /// </summary>
        private void BindHandlers()
        {
            foreach (Type type in GetConcreteTypes())
            {
                foreach (Type handlerInterface in type.GetInterfaces().Where(IsHandlerInterface))
                {
                    // A class implementing several handler interfaces gets one binding per
                    // interface; two classes implementing the same closed interface would give it
                    // two bindings, and Ninject then cannot pick a single one.
                    Bind(handlerInterface).To(type);
                }
            }
        }

        /// <summary>
        /// Compares open generic definitions, so ICommandHandler&lt;CancelZlaCommand&gt; matches
        /// ICommandHandler&lt;&gt;; non-generic interfaces are rejected first because
        /// GetGenericTypeDefinition throws on them.
        /// </summary>
        private static bool IsHandlerInterface(Type type)
        {
            if (!type.IsGenericType)
            {
                return false;
            }

            Type definition = type.GetGenericTypeDefinition();
            return definition == typeof(ICommandHandler<>) || definition == typeof(IQueryExecutor<,>);
        }

        private Type[] GetConcreteTypes()
        {
            // Abstract and open generic classes are skipped since neither can be instantiated:
            // GenericZlaCancellingCommandHandler<TCommand> is dropped, CancelZlaCommandHandler is
            // kept.
            return typeof(BackendModule).Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition)
                .ToArray();
        }
    }
}
