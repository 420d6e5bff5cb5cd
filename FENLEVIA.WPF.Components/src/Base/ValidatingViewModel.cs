/*
 * Adds property validation to the exception-handling view model through an IClassValidator created
 * for this instance and surfaces it to WPF via INotifyDataErrorInfo. Property setters call
 * NotifyOfValidatedPropertyChange to notify, validate and mark the model dirty. OnSet refreshes
 * every binding, clears the dirty flag and can revalidate everything. NotifyUI raises
 * ErrorsChanged and refreshes IsValid. NotifyParent runs the optional owner callback given at
 * construction.
 */
using FENLEVIA.Common.Extensions;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.WPF.Validation.Interfaces;
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq.Expressions;

namespace FENLEVIA.WPF.Components.Base
{
    public class ValidatingViewModel : ExceptionHandlingViewModel, IValidationHost, INotifyDataErrorInfo
    {
        public virtual bool IsDirty { get; private set; }
        public bool IsValid => !HasErrors;

        private Action _onValidationChanged;

        protected readonly IClassValidator _v;

        /// <summary>
        /// Delegates to the validator, so IsValid, its negation, follows the validator's state.
        /// </summary>
        public bool HasErrors => _v.HasErrors;
        public ValidatingViewModel(BaseInjectionParameters p, Action onValidatedValuesChanged = null) : base(p)
        {
            // Created after the base constructor has set up the error handler.
            _v = p.ValidatorFactory.Create(this);
            _onValidationChanged = onValidatedValuesChanged;
        }

        protected void NotifyOfValidatedPropertyChange<TProperty>(Expression<Func<TProperty>> exp)
        {
            NotifyOfPropertyChange(exp);

            EnqueueValidation(exp);

            // Dirty is set after validation, so it marks any user edit even when the value is
            // invalid.
            IsDirty = true;
        }

        private void EnqueueValidation<TProperty>(Expression<Func<TProperty>> exp) => this.ValidateProperty(exp);

        protected void ValidateProperty<TProperty>(Expression<Func<TProperty>> exp) => _v.ValidateProperty(exp);

        protected void OnSet(bool performValidation = true)
        {
            // An empty property name tells bindings that every property changed.
            NotifyOfPropertyChange(string.Empty);
            ClearDirty();
            if (performValidation)
                ValidateAll(true);
        }

        protected virtual void ClearDirty() => IsDirty = false;

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        public IEnumerable GetErrors(string propertyName) => _v.GetErrors(propertyName);

        public void ValidateAll(bool notifyParent) => _v.ValidateAll(notifyParent);

        public void NotifyParent() => _onValidationChanged?.Invoke();

        public void NotifyUI(string propertyName)
        {
            // A null or empty name skips ErrorsChanged, but IsValid and OnValidationChanged still
            // refresh.
            if (!string.IsNullOrEmpty(propertyName))
            {
                NotifyValidationEvent(propertyName);
            }

            NotifyOfPropertyChange(() => IsValid);

            OnValidationChanged(propertyName);
        }

        private void NotifyValidationEvent(string propertyName) => ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));

        protected void NotifyInnerValidation<TProperty>(Expression<Func<TProperty>> exp) => ExtractChildError(exp);

        protected virtual void OnValidationChanged(string propertyName)
        {
        }

        /// <summary>
        /// Pulls a child's errors into this validator, then refreshes IsValid and passes the member
        /// name taken from the expression to OnValidationChanged.
        /// </summary>
        protected void ExtractChildError<TProperty>(Expression<Func<TProperty>> exp)
        {
            _v.ExtractInnerError(exp);
            NotifyOfPropertyChange(() => IsValid);
            OnValidationChanged(exp.GetName());
        }

        protected override void OnDisposing()
        {
            _v.Dispose();
            // Dropping the callback makes later NotifyParent calls do nothing.
            _onValidationChanged = null;
            base.OnDisposing();
        }
    }
}
