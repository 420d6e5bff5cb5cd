/*
 * Registers the client assembly's services with the Ninject kernel. It makes one messaging service
 * shared by every consumer and a new value editor proxy per request. Convention scans bind every
 * class implementing IZlasContext, or IToolbarPageMetadata as singletons, to all of its
 * interfaces. The kernel also gets the component library's factory bindings and defaults.
 */
using FENLEVIA.WPF.Components;
using FENLEVIA.WPF.Components.NinjectBoostrapper;
using FENLEVIA.Zwolnienia.Client.Components.FilterValueEditor;
using FENLEVIA.Zwolnienia.Client.Components.IssuedZlas;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Client;
using FENLEVIA.Zwolnienia.Client.Messaging;
using Ninject.Extensions.Conventions;
using Ninject.Modules;
using System.Reflection;

namespace FENLEVIA.Zwolnienia.Client
{
    public class ClientModule : NinjectModule
    {
        public override void Load()
        {
            // The convention scans and factory bindings cover only the assembly that holds this
            // module.
            var ass = Assembly.GetAssembly(GetType());

            Bind<IValueEditorFactoryProxy>().To<ValueEditorFactoryProxy>();
            // One instance, so the handler a view sets on it is the one every other consumer's
            // requests reach.
            Bind<IMessagingService>().To<MessagingService>().InSingletonScope();

            Kernel.Bind(c => c
                .From(ass)
                .SelectAllClasses()
                .InheritedFrom<IZlasContext>()
                .BindAllInterfaces());

            Kernel.Bind(c => c
                .From(ass)
                .SelectAllClasses()
                .InheritedFrom<IToolbarPageMetadata>()
                .BindAllInterfaces().Configure(binding => binding.InSingletonScope()));

            WpfComponentsNinjectBootsrapper.BindFactories(Kernel, ass);
            // The navigator and the validators every BaseInjectionParameters takes.
            WpfComponentsNinjectBootsrapper.BindDefaultImplementations(Kernel);
        }
    }
}
