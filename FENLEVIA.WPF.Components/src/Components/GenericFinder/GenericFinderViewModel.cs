/*
 * Holds a selected entity for a finder field, plus a free-text Phrase and a provider that turns a
 * phrase into candidate entities. Assignments through Value use object Equals and an optional veto
 * callback before the value is stored, notified and validated. SetValue bypasses both checks and
 * lets the caller choose notification and validation. Changes to the NotNull flag revalidate
 * Value. Disposal drops the delegates and disposes the current value if it implements IDisposable.
 */
using System;
using System.Collections.Generic;

using FENLEVIA.WPF.Components.Base;

namespace FENLEVIA.WPF.Components.Components.GenericFinder
{
	public class GenericFinderViewModel<TEntity> : ValidatingViewModel
	{
		private TEntity _Value;
		private string _Phrase;
		private bool _NotNull;

		private Func<string, IEnumerable<TEntity>> _provider;
		private Func<TEntity, TEntity, bool> _changedCallback;

		public Func<string, IEnumerable<TEntity>> Provider => _provider;

		public TEntity Value
		{
			get => _Value;
			set
			{
				// Static object.Equals accepts null on either side, and otherwise defers to the
				// type's own Equals. A change rejected by the callback leaves the old entity in
				// place.
				if (!Equals(_Value, value)
					&& OnValueChanged(_Value, value))
				{
					_Value = value;

					NotifyOfValidatedPropertyChange(() => Value);
				}
			}
		}

		public string Phrase
		{
			get => _Phrase;
			set
			{
				// Phrase is only notified, never validated, and assigning the same string does
				// nothing.
				if (_Phrase != value)
				{
					_Phrase = value;
					NotifyOfPropertyChange(() => Phrase);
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

		public GenericFinderViewModel(
			BaseInjectionParameters p,
			Func<string, IEnumerable<TEntity>> provider,
			Func<TEntity, TEntity, bool> changedCallback,
			TEntity value = default,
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
			// Returns false when the flag is unchanged, so the NotNull setter raises no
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

		public void SetValue(TEntity value, bool notify = false, bool validate = false)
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

		private bool OnValueChanged(TEntity oldValue, TEntity newValue)
		{
			// A null callback means every change is accepted.
			return _changedCallback?.Invoke(oldValue, newValue) ?? true;
		}

		protected override void OnDisposing()
		{
			_provider = null;
			_changedCallback = null;

			(Value as IDisposable)?.Dispose();

			base.OnDisposing();
		}
	}
}
