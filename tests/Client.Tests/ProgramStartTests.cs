using System;
using System.IO;
using System.Linq;
using Caliburn.Micro;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Backend;
using FENLEVIA.Zwolnienia.Client;
using FENLEVIA.Zwolnienia.Client.EntryPoint;
using FENLEVIA.Zwolnienia.Client.Infrastructure;
using Ninject;
using Ninject.Extensions.Factory;
using Xunit;

namespace Client.Tests
{
    public class ProgramStartTests
    {
        [Fact]
        public void KernelOfTheBootstrapper_ResolvesTheEntryPointTheShellAndEveryViewModelFactory()
        {
            var storagePath = Path.Combine(Path.GetTempPath(), "client-start-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            // The bindings of AppBootstrapper.Configure.
            using (var kernel = new StandardKernel(new NinjectSettings { AllowNullInjection = true },
                new ClientModule(), new ClientInfrastructureModule(), new BackendModule(storagePath)))
            {
                kernel.Bind<IWindowManager>().To<WindowManager>();
                kernel.Bind<IEventAggregator>().To<EventAggregator>();
                kernel.Bind<IAppEntryPoint>().To<AppEntryPoint>();
                kernel.Bind<IShellViewModelFactory>().ToFactory();

                Assert.NotNull(kernel.Get<IAppEntryPoint>());
                Assert.NotNull(kernel.Get<IShellViewModelFactory>());
                var factories = typeof(ClientModule).Assembly.GetTypes()
                    .Where(t => t.IsInterface && typeof(IFactory).IsAssignableFrom(t)).ToArray();
                Assert.NotEmpty(factories);
                Assert.All(factories, f => Assert.NotNull(kernel.Get(f)));
            }
            Directory.Delete(storagePath, true);
        }
    }
}
