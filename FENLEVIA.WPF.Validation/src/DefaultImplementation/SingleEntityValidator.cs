/*
 * Holds the current errors of one property and recomputes them from the validated entities
 * gathered for that property. Validate replaces the whole error list and reports whether it
 * changed. ExtractInnerError only adds or removes a single inner-error marker, depending on
 * whether any child host currently has errors.
 */
using System;
using System.Linq;
using FENLEVIA.WPF.Validation.DefaultImplementation.ValidatedEntities;
using FENLEVIA.WPF.Validation.Interfaces;
using FENLEVIA.WPF.Validation.Model;

namespace FENLEVIA.WPF.Validation.DefaultImplementation
{
    public class SingleEntityValidator
    {
        private readonly IValidated[] _validated;
        private readonly Type _ownerType;

        public Boolean HasErrors => Errors?.Any() == true;

        public String PropertyName { get; }

        /// <summary>
        /// Starts empty rather than null, so HasErrors and error queries work before the first
        /// validation.
        /// </summary>
        public ClientValidationError[] Errors { get; private set; } = Array.Empty<ClientValidationError>();

        public SingleEntityValidator(Type owner, String propertyName, IValidated[] validated)
        {
            // The owner and the entity list are required; the property name may be null.
            _ownerType = owner ?? throw new ArgumentNullException();
            _validated = validated ?? throw new ArgumentNullException();
            PropertyName = propertyName;
        }

        public Boolean Validate(Object host)
        {
            // Null results from an entity and null entries inside them are dropped, so only real
            // errors are kept.
            var errors = _validated.SelectMany(e => e.Validate(host) ?? Array.Empty<ClientValidationError>()).Where(e => e != null).ToArray();
            var res = DetermineErrorsChanged(Errors, errors);
            Errors = errors;
            return res;
        }

        public Boolean ExtractInnerError(Object host)
        {
            var any = _validated.OfType<ChildValidatedEntity>().Any(v => v.HasInnerErrors(host));
            if (any)
            {
                return TryAppendInnerError();
            }
            else
            {
                return TryRemoveInnerError();
            }
        }

        private Boolean TryRemoveInnerError()
        {
            var errors = Errors ?? Array.Empty<ClientValidationError>();
            var innerError = errors.OfType<ClientInnerValidationError>().FirstOrDefault();
            if (innerError == null)
                return false;
            // The filtered copy replaces Errors instead of changing the old array.
            this.Errors = errors.Except(new[] { innerError }).ToArray();
            return true;
        }

        private Boolean TryAppendInnerError()
        {
            var errors = Errors ?? Array.Empty<ClientValidationError>();
            // At most one marker is appended; a second call while inner errors persist returns
            // false.
            var any = errors.OfType<ClientInnerValidationError>().Any();
            if (any)
                return false;
            Errors = errors.Concat(new[] { new ClientInnerValidationError() }).ToArray();
            return true;
        }

        private Boolean DetermineErrorsChanged(ClientValidationError[] errors, ClientValidationError[] errorCandidates)
        {
            // Both null counts as unchanged; exactly one null counts as changed.
            if (errors == null && errorCandidates == null)
                return false;
            if (errors == null || errorCandidates == null)
                return true;

            if (errors.Length != errorCandidates.Length)
                return true;

            return errors.Zip(errorCandidates, (e, ec) => e).Count() != errors.Length;
        }
    }
}
