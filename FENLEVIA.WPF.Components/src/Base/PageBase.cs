/*
 * Base class for Caliburn.Micro pages that tracks a busy flag and an error message, and hands
 * validation to a class validator built for the page from the injected parameters. Validation
 * queries go through the validator. NotifyUI raises ErrorsChanged for a named property, refreshes
 * IsValid and then calls the OnValidationChanged hook, which subclasses can override. An error
 * handler is made from an optional factory, and OnError stores the translated message in Error.
 * Disposal runs the OnDisposing hook once.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;
using FENLEVIA.Common.Extensions;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.WPF.Validation.Interfaces;

namespace FENLEVIA.WPF.Components.Base
{
    public abstract class PageBase : Caliburn.Micro.Screen, IPage
    {
        private bool _IsBusy;
        /// <summary>
        /// The setter raises a change only when the value differs, so setting the same value again
        /// does not notify bindings.
        /// </summary>
        public bool IsBusy
        {
            get => _IsBusy;
            set
            {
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

        /// <summary>
        /// ValidatorFactory must be set because Create is called on it directly, while a null
        /// ErrorHandlerFactory leaves _e null, so subclasses must check _e before using it.
        /// </summary>
        public PageBase(BaseInjectionParameters p)
        {
            _p = p;
            _v = p.ValidatorFactory.Create(this);
            _e = p.ErrorHandlerFactory?.Create(this);
        }

        /// <summary>
        /// The original exception is ignored, and only the translated text reaches the UI through
        /// Error's change notification; the returned task is already complete.
        /// </summary>
        public Task OnError(string translated, Exception original)
        {
            Error = translated;
            return Task.FromResult(true);
        }

        public bool IsDirty { get; protected set; }
        /// <summary>
        /// Both values are read live from the validator, so bindings see a change only when
        /// NotifyUI or NotifyParent raises one for IsValid.
        /// </summary>
        public bool IsValid => !HasErrors;
        public bool HasErrors => _v.HasErrors;

        public void CloseView(bool? result = null)
        {
            TryCloseAsync(result);
        }

        /// <summary>
        /// The navigator is read from the injected parameters on each access rather than stored.
        /// </summary>
        protected INavigator _n => _p.Navigator;
        private readonly BaseInjectionParameters _p;

        protected readonly IErrorHandler _e;

        #region validation

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public IEnumerable GetErrors(string propertyName)
        {
            return _v.GetErrors(propertyName);
        }
        public void ValidateAll(bool notifyParent)
        {
            _v.ValidateAll(notifyParent);
        }

        protected readonly IClassValidator _v;

        /// <summary>
        /// A null or empty name skips ErrorsChanged, but IsValid is still refreshed and the hook
        /// still runs with that name.
        /// </summary>
        public void NotifyUI(string propertyName)
        {
            if (!string.IsNullOrEmpty(propertyName))
            {
                NotifyValidationEvent(propertyName);
            }

            NotifyOfPropertyChange(() => IsValid);
            OnValidationChanged(propertyName);
        }

        /// <summary>
        /// Refreshes only IsValid, with no ErrorsChanged event and no hook call.
        /// </summary>
        public void NotifyParent()
        {
            NotifyOfPropertyChange(() => IsValid);
        }


        private void NotifyValidationEvent(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        protected void NotifyInnerValidation<TProperty>(Expression<Func<TProperty>> exp)
        {
            ExtractChildError(exp);
        }


        /// <summary>
        /// Called after validation state changes, by NotifyUI and ExtractChildError; the default
        /// does nothing.
        /// </summary>
        protected virtual void OnValidationChanged(
            string propertyName)
        { }

        #endregion validation

        /// <summary>
        /// The validator pulls in the errors for the property named by the expression, then the
        /// hook receives that property's name as taken from the expression.
        /// </summary>
        protected void ExtractChildError<TProperty>(Expression<Func<TProperty>> exp)
        {
            _v.ExtractInnerError(exp);
            OnValidationChanged(exp.GetName());
        }

        protected virtual void OnDisposing() { }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool _disposed = false;
        /// <summary>
        /// OnDisposing runs at most once and only from the public Dispose; the finalizer passes
        /// false and so does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed & disposing)
            {
                OnDisposing();
                _disposed = true;
            }
        }

        ~PageBase()
        {
            Dispose(false);
        }
    }
}
