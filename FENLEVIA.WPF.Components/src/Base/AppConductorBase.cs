/*
 * Base for Caliburn.Micro conductors that hold TPage items with one active at a time, exposing
 * IsBusy and Error with change notification and giving subclasses the navigator from the injected
 * parameters. Subclasses put cleanup in OnDisposing, which runs once on an explicit Dispose call;
 * the finalizer path never runs it.
 */
using Caliburn.Micro;
using FENLEVIA.WPF.Components.Interfaces;
using System;

namespace FENLEVIA.WPF.Components.Base
{
    public abstract class AppConductorBase<TPage> : Conductor<TPage>.Collection.OneActive, IBusyIndicator where TPage : class
    {
        private bool _IsBusy;
        public bool IsBusy
        {
            get => _IsBusy;
            set
            {
                // Assigning the current value raises no PropertyChanged.
                if (_IsBusy != value)
                {
                    _IsBusy = value;
                    NotifyOfPropertyChange(() => IsBusy);
                }
            }
        }

        private string _Error;
        public string Error
        {
            get => _Error;
            set
            {
                if (_Error != value)
                {
                    _Error = value;
                    NotifyOfPropertyChange(() => Error);
                }
            }
        }

        private readonly BaseInjectionParameters _p;
        /// <summary>
        /// Read through _p on every access, so p must not be null.
        /// </summary>
        protected INavigator _n => _p.Navigator;

        public AppConductorBase(BaseInjectionParameters p)
        {
            _p = p;
        }

        /// <summary>
        /// The returned task is discarded, so this returns without waiting for the close to finish.
        /// </summary>
        protected void CloseView() => TryCloseAsync(null);

        protected virtual void OnDisposing() { }

        private bool _disposed;
        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer is suppressed.
            GC.SuppressFinalize(this);
        }

        void Dispose(bool disposing)
        {
            // The flag makes OnDisposing run at most once. The finalizer passes false, so
            // OnDisposing never runs from finalization.
            if (disposing && !_disposed)
            {
                OnDisposing();
                _disposed = true;
            }
        }

        ~AppConductorBase()
        {
            Dispose(false);
        }
    }
}
