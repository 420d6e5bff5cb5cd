// Stands in for Caliburn.Micro's BootstrapperBase (platform part, Caliburn.Micro.Platform, not served by NuGet):
// the members AppBootstrapper overrides and calls, doing the plain thing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace Caliburn.Micro
{
    public abstract class BootstrapperBase
    {
        private bool _isInitialized;

        protected Application Application { get; set; }

        protected BootstrapperBase()
        {
        }

        /// <summary>
        /// Sets the platform provider, runs Configure, hands the container to IoC and, where a WPF
        /// application runs, joins its Startup and Exit events.
        /// </summary>
        public void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }
            _isInitialized = true;

            PlatformProvider.Current = new XamlPlatformProvider();
            Application = Application.Current;
            if (Application != null)
            {
                Application.Startup += OnStartup;
                Application.Exit += OnExit;
            }

            Configure();
            AssemblySource.Instance.Clear();
            AssemblySource.Instance.AddRange(SelectAssemblies().Where(a => a != null).Distinct());

            IoC.GetInstance = GetInstance;
            IoC.GetAllInstances = GetAllInstances;
            IoC.BuildUp = BuildUp;
        }

        protected virtual void Configure()
        {
        }

        protected virtual IEnumerable<Assembly> SelectAssemblies()
        {
            return new[] { Assembly.GetEntryAssembly() ?? GetType().Assembly };
        }

        protected virtual object GetInstance(Type service, string key)
        {
            return Activator.CreateInstance(service);
        }

        protected virtual IEnumerable<object> GetAllInstances(Type service)
        {
            return new[] { Activator.CreateInstance(service) };
        }

        protected virtual void BuildUp(object instance)
        {
        }

        protected virtual void OnStartup(object sender, StartupEventArgs e)
        {
        }

        protected virtual void OnExit(object sender, EventArgs e)
        {
        }
    }
}
