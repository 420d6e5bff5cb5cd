/*
 * Registers application services on a caller-supplied Ninject kernel through three independent
 * static helpers, which keep no state of their own. Factory interfaces get generated factory
 * bindings, while navigation, validation and error handling get default implementations.
 */
using FENLEVIA.WPF.Components.DefaultImplementation;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.WPF.Validation.DefaultImplementation;
using FENLEVIA.WPF.Validation.Interfaces;
using Ninject;
using Ninject.Extensions.Conventions;
using System.Linq;
using System.Reflection;

namespace FENLEVIA.WPF.Components.NinjectBoostrapper
{
    public static class WpfComponentsNinjectBootsrapper
    {
        public static void BindFactories(IKernel kernel, params Assembly[] assembliesWithFactories)
        {
            // A null array, from an explicit null argument, becomes empty, so only the IFactory
            // assembly is scanned.
            assembliesWithFactories = assembliesWithFactories ?? new Assembly[0];

            // The assembly that defines IFactory is always appended, so its factory interfaces get
            // bound even when no assemblies are passed.
            var assembliesToBind = assembliesWithFactories
                .Concat(
                    new Assembly[1]
                    {
                        Assembly.GetAssembly(type: typeof(IFactory)),
                    })
                .ToArray();

            kernel.Bind(
                config: c =>
                {
                    // Each interface inheriting IFactory is bound to a factory generated at
                    // runtime instead of a concrete class.
                    c
                        .From(assemblies: assembliesToBind)
                        .SelectAllInterfaces()
                        .InheritedFrom<IFactory>()
                        .BindToFactory();
                });
        }

        public static void BindDefaultImplementations(IKernel kernel)
        {
            // One Navigator and one rules cache are shared per kernel, while each resolution of
            // IClassValidator creates a new validator.
            kernel.Bind<INavigator>()
                .To<Navigator>()
                .InSingletonScope();

            kernel.Bind<ITypedEntitiesValidationRulesCache>()
               .To<TypedEntitiesValidationRulesCache>()
               .InSingletonScope();

            kernel.Bind<IClassValidator>()
                .To<NotifyDataErrorInfoValidator>();
        }

        public static void BindDefaultErrorHandling(IKernel kernel)
        {
            // Both error services use Ninject's default transient scope, so each resolution gets a
            // new instance.
            kernel.Bind<IErrorHandler>()
                  .To<DefaultErrorHandler>();

            kernel.Bind<IErrorTranslator>()
                  .To<DefaultErrorTranslator>();
        }
    }
}
