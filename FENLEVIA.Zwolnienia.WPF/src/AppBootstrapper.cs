/*
 * Starts the WPF application through Caliburn.Micro, with a Ninject kernel as its container. The
 * constructor runs Initialize, which calls Configure to build the kernel, and then sets a Polish
 * culture and configures the logger with the storage folder. The logger step needs the kernel, so
 * it must come after Initialize. Caliburn resolves and injects services through the kernel,
 * OnStartup hands control to the bound entry point, and OnExit disposes the kernel.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using Caliburn.Micro;
using FENLEVIA.Zwolnienia.Backend;
using FENLEVIA.Zwolnienia.Client;
using FENLEVIA.Zwolnienia.Client.EntryPoint;
using FENLEVIA.Zwolnienia.Client.Infrastructure;
using Ninject;
using Ninject.Extensions.Factory;

namespace FENLEVIA.Zwolnienia.WPF
{
    public class AppBootstrapper : BootstrapperBase
    {
        /// <summary>
        /// Worked out once, when the type is first used, so the storage folder already exists
        /// before the backend module and the logger receive the path.
        /// </summary>
        private static readonly string _storagePath = StoragePathExtractor.Get();

        private IKernel _kernel;

        public AppBootstrapper()
        {
            // Initialize triggers Configure, so _kernel stays null until this returns; moving
            // either call below ahead of it would fail.
            Initialize();
            InitializeCulture();
            InitializeLogger();
        }

        private void InitializeLogger()
        {
            var log = _kernel.Get<FENLEVIA.Zwolnienia.Client.Infrastructure.ErrorHandling.ILog>();
            log?.Configure(_storagePath);
        }

        private void InitializeCulture()
        {
            var polishCulture = new CultureInfo("pl-PL");
            // Short dates become day.month.four-digit year with dots, whatever the installed pl-PL
            // defaults are.
            polishCulture.DateTimeFormat.DateSeparator = ".";
            polishCulture.DateTimeFormat.ShortDatePattern = "dd.MM.yyyy";

            // Setting both the process defaults and the current thread covers threads started
            // later as well as the UI thread that is already running.
            CultureInfo.DefaultThreadCurrentCulture = polishCulture;
            CultureInfo.DefaultThreadCurrentUICulture = polishCulture;
            Thread.CurrentThread.CurrentCulture = polishCulture;
            Thread.CurrentThread.CurrentUICulture = polishCulture;

            // WPF bindings format values with the element Language rather than the thread culture,
            // so this override makes them use pl-PL too.
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement),
                new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));
        }

        protected override void Configure()
        {
            // AllowNullInjection lets a binding's provider yield null without Ninject raising an
            // error.
            var settings = new NinjectSettings {AllowNullInjection = true};
            _kernel = new StandardKernel(
                settings,
                new ClientModule(),
                new ClientInfrastructureModule(),
                new BackendModule(_storagePath));
            BindCaliburnDependend();
            _kernel.Bind<IAppEntryPoint>().To<AppEntryPoint>();
            // ToFactory builds the factory implementation at runtime from the interface, so no
            // hand-written class is needed.
            _kernel.Bind<IShellViewModelFactory>().ToFactory();
            
            base.Configure();
        }

        private void BindCaliburnDependend()
        {
            _kernel.Bind<IWindowManager>().To<WindowManager>();
            _kernel.Bind<IEventAggregator>().To<EventAggregator>();
        }

        /// <summary>
        /// Caliburn calls this for each lookup; the key is ignored, so services are resolved by
        /// type only.
        /// </summary>
        protected override object GetInstance(Type serviceType, string key)
        {
            if(serviceType == null) throw new ArgumentNullException("service");
            return _kernel.Get(serviceType);
        }

        /// <summary>
        /// Caliburn searches these assemblies to match views with view models; a view in any other
        /// assembly would not be found.
        /// </summary>
        protected override IEnumerable<Assembly> SelectAssemblies()
        {
            yield return Assembly.GetExecutingAssembly();
            yield return Assembly.Load("FENLEVIA.Zwolnienia.Client");
            yield return Assembly.Load("FENLEVIA.WPF.Components");
        }

        protected override IEnumerable<object> GetAllInstances(Type serviceType)
        {
            if(serviceType == null) throw new ArgumentNullException("service");
            return _kernel.GetAll(serviceType);
        }

        protected override void BuildUp(object instance)
        {
            _kernel.Inject(instance);
        }

        /// <summary>
        /// The base is not called, so no root view is shown here; the entry point receives the
        /// Application object and decides what to open.
        /// </summary>
        protected override void OnStartup(object sender, StartupEventArgs e)
        {
            _kernel.Get<IAppEntryPoint>().Start(Application);
        }

        protected override void OnExit(object sender, EventArgs e)
        {
            // Disposing the kernel releases the instances it tracks before Caliburn's own exit
            // handling runs.
            _kernel.Dispose();

            base.OnExit(sender, e);
        }
    }
}
