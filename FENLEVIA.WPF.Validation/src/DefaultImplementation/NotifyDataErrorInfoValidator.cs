/*
 * Keeps the per-property validators for one host object and answers error queries by property
 * name. The validators come from the rules cache at construction. ValidateAll and ValidateProperty
 * run them under one semaphore so that passes do not overlap, then ask the host to refresh its
 * bindings and tell its parent. ExtractInnerError only adds or removes the inner-error marker of a
 * child property, without running its rules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using FENLEVIA.Common.Extensions;
using FENLEVIA.WPF.Validation.Interfaces;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.WPF.Validation.DefaultImplementation
{
    public class NotifyDataErrorInfoValidator : IClassValidator, IDisposable
    {
        /// <summary>
        /// A count of one makes this a mutual-exclusion lock; unlike lock, SemaphoreSlim is not
        /// reentrant on the same thread.
        /// </summary>
        private readonly SemaphoreSlim _validationSemaphore = new SemaphoreSlim(1);
        private IValidationHost _host;
        private SingleEntityValidator[] _validators;

        public NotifyDataErrorInfoValidator(ITypedEntitiesValidationRulesCache rulesCache, IValidationHost host)
        {
            this._host = host;
            this._validators = rulesCache.Get(host);
        }

        /// <summary>
        /// False when the cache returned null, which happens for a null host.
        /// </summary>
        public Boolean HasErrors => _validators?.Any(v => v.HasErrors) == true;

        public IEnumerable GetErrors(String propertyName)
        {
            // A null, empty or blank name returns every error of every property; an unknown name
            // returns null.
            if (String.IsNullOrWhiteSpace(propertyName))
            {
                return AllErrors();
            }
            return GetValidator(propertyName)?.Errors;
        }

        private ClientValidationError[] AllErrors()
        {
            return _validators.Where(v => v.HasErrors).SelectMany(v => v.Errors).ToArray();
        }

        public void ValidateAll(Boolean notifyParent)
        {
            _validationSemaphore.Wait();
            try
            {
                if (!_validators.Any())
                    return;

                var changed = false;
                foreach (var validator in _validators)
                {
                    // Validate is called before the OR so that it runs on every validator.
                    changed = validator.Validate(_host) || changed;
                    // Each property is refreshed, including ones without errors, so that cleared
                    // errors disappear from the UI.
                    _host?.NotifyUI(validator.PropertyName);
                }
                if (notifyParent)
                    _host?.NotifyParent();
            }
            finally
            {
                _validationSemaphore.Release();
            }
        }

        public void ValidateProperty<TProperty>(Expression<Func<TProperty>> exp)
        {
            _validationSemaphore.Wait();
            try
            {
                var propertyName = exp.GetName();
                ValidateByName(propertyName);
            }
            finally
            {
                _validationSemaphore.Release();
            }
        }

        public void ExtractInnerError<TProperty>(Expression<Func<TProperty>> exp)
        {
            var propertyName = exp.GetName();
            ExtractInnerErrorByName(propertyName);
        }

        private void ExtractInnerErrorByName(String propertyName)
        {
            var validator = GetValidator(propertyName);
            if (validator == null)
                return;

            var process = new ValidationProcess(propertyName, validator);
            process.ExtractInnerError(_host);
            _host?.NotifyParent();
        }

        private void ValidateByName(String propertyName)
        {
            var validator = GetValidator(propertyName);
            if (validator == null)
                return;

            var process = new ValidationProcess(propertyName, validator);
            process.Run(_host);

            _host?.NotifyUI(propertyName);
            _host?.NotifyParent();
        }

        private SingleEntityValidator GetValidator(String propertyName)
        {
            // Names compare ordinally and case-sensitively, and the first match wins.
            return _validators.FirstOrDefault(v => v.PropertyName == propertyName);
        }

        public void Dispose()
        {
            // Later notifications are skipped through the null checks on the host.
            _host = null;
        }
    }
}
