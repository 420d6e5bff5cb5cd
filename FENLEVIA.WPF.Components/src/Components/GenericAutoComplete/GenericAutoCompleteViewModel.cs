/*
 * Holds a validated string value for an autocomplete field, together with a provider that maps
 * typed text to matching entities. Assignments through Value go through an optional veto callback
 * before the value is stored, notified and validated. SetValue writes the field directly and lets
 * the caller choose notification and validation. Changes to the NotNull flag revalidate Value, and
 * disposal drops both delegates.
 */
using System;
using System.Collections.Generic;

using FENLEVIA.WPF.Components.Base;

namespace FENLEVIA.WPF.Components.Components.GenericAutoComplete
{
	public class GenericAutoCompleteViewModel<TEntity> : ValidatingViewModel
	{
		private string _Value;
		private bool _NotNull;

		private Func<string, IEnumerable<TEntity>> _provider;
		private Func<string, string, bool> _changedCallback;

		public Func<string, IEnumerable<TEntity>> Provider => _provider;

		public string Value
		{
			get => _Value;
			set
			{
				// A null old value never compares equal, so assigning null over null still reaches
				// the callback. If the callback returns false, the old value stays and nothing is
				// notified.
				if (_Value?.Equals(value) != true
					&& OnValueChanged(_Value, value))
				{
					_Value = value;

					NotifyOfValidatedPropertyChange(() => Value);
				}
			}
		}

		public bool NotNull
		{
			get => _NotNull;
			set
			{
				if (SetNotNull(value))
				{	
					NotifyOfPropertyChange(() => NotNull);
				}
			}
		}

		public GenericAutoCompleteViewModel(
			BaseInjectionParameters p,
			Func<string, IEnumerable<TEntity>> provider,
			Func<string, string, bool> changedCallback,
			string value = default,
			bool notNull = false,
			Action onValidatedValuesChanged = null)
			: base(p, onValidatedValuesChanged)
		{
			_provider = provider;
			_changedCallback = changedCallback;
			_Value = value;
			_NotNull = notNull;
		}

		public bool SetNotNull(bool notNull, bool performValidation = true)
		{
			// Returns false when the flag is unchanged, so the NotNull setter raises no change
			// notification.
			if (_NotNull == notNull)
			{
				return false;
			}

			_NotNull = notNull;

			if (performValidation)
			{
				ValidateProperty(() => Value);
			}

			return true;
		}

		public void SetValue(string value, bool notify = false, bool validate = false)
		{
			_Value = value;

			// When both flags are set, the combined validated notification replaces the two
			// separate calls.
			if (notify && validate)
			{
				NotifyOfValidatedPropertyChange(() => Value);
			}
			else
			{
				if (notify)
				{
					NotifyOfPropertyChange(() => Value);
				}

				if (validate)
				{
					ValidateProperty(() => Value);
				}
			}
		}

		private bool OnValueChanged(string oldValue, string newValue)
		{
			// With no callback, every change is accepted.
			return _changedCallback?.Invoke(oldValue, newValue) ?? true;
		}

		protected override void OnDisposing()
		{
			_provider = null;
			_changedCallback = null;

			base.OnDisposing();
		}
	}
}
