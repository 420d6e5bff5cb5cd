/*
 * Base class for view-aware view models that keeps the injected parameters, exposes their
 * navigator, and runs an OnDisposing hook once when disposed.
 */
using System;
using Caliburn.Micro;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.WPF.Components.Base
{
    public abstract class ViewModelBase : ViewAware, IDisposable
    {
        /// <summary>
        /// Read from the parameters on each access, so it always returns their current Navigator.
        /// </summary>
        protected INavigator _n => _p.Navigator;
        private readonly BaseInjectionParameters _p;
        public ViewModelBase(BaseInjectionParameters p)
        {
            _p = p;
        }

        protected virtual void OnDisposing()
        {
        }

        //Following Dispose implementation from https://docs.microsoft.com/en-us/dotnet/standard/garbage-collection/implementing-dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool _disposed = false;
        /// <summary>
        /// The flag keeps OnDisposing to a single run, and the finalizer's false argument skips it
        /// entirely.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing && !_disposed)
            {
                OnDisposing();
                _disposed = true;
            }
        }

        ~ViewModelBase()
        {
            Dispose(false);
        }
    }
}
