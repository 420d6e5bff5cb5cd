/*
 * Holds an editable date range with two labels, optional lower and upper bounds for each end, and
 * cross-field validation rules tying From to To. Setting either date fires the optional
 * dates-changed callback, raises a validated change for that date, and then revalidates the other
 * date, because each date's rules refer to the other. SetBoundDates replaces all four bounds at
 * once and revalidates everything. Get turns the current values into a ZusDatePeriod, or null when
 * both ends are empty.
 */
using System;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API.Attributes;

namespace FENLEVIA.Zwolnienia.Client.Components.DatePeriod
{
    public class DatePeriodViewModel : ValidatingViewModel
    {
        private string _FromLabel;
        private DateTime? _From;
        private string _ToLabel;
        private DateTime? _To;

        /// <summary>
        /// True when at least one end is set, so a half-filled range still counts as data.
        /// </summary>
        public bool HasData => From.HasValue || To.HasValue;

        private Action _onDatesChanged;


        public string FromLabel
        {
            get => _FromLabel;
            set
            {
                if (_FromLabel != value)
                {
                    _FromLabel = value;
                    NotifyOfPropertyChange(() => FromLabel);
                }
            }
        }

        /// <summary>
        /// NotNull is the flag these conditional rules read. From must not be after To and must lie
        /// within MinFrom..MaxFrom when those are set.
        /// </summary>
        [Conditional(nameof(NotNull), typeof(NotNullAttribute))]
        [LTE(nameof(To))]
        [LTE(nameof(MaxFrom))]
        [GTE(nameof(MinFrom))]
        public DateTime? From
        {
            get => _From;
            set
            {
                if (_From != value)
                {
                    _From = value;
                    OnDatesChanged();
                    NotifyOfValidatedPropertyChange(() => From);
                    // To carries a GTE(From) rule, so moving From can make To valid or invalid.
                    // Revalidating To here keeps its error state in step.
                    ValidateProperty(() => To);
                }
            }
        }


        public string ToLabel
        {
            get => _ToLabel;
            set
            {
                if (_ToLabel != value)
                {
                    _ToLabel = value;
                    NotifyOfPropertyChange(() => ToLabel);
                }
            }
        }

        [Conditional(nameof(NotNull), typeof(NotNullAttribute))]
        [GTE(nameof(From))]
        [LTE(nameof(MaxTo))]
        [GTE(nameof(MinTo))]
        public DateTime? To
        {
            get => _To;
            set
            {
                if (_To != value)
                {
                    _To = value;
                    OnDatesChanged();
                    NotifyOfValidatedPropertyChange(() => To);
                    // Mirror of the From setter: From has an LTE(To) rule, so it is rechecked
                    // whenever To moves.
                    ValidateProperty(() => From);
                }
            }
        }


        /// <summary>
        /// The bounds are changed only through SetBoundDates, which sets all four together and
        /// revalidates.
        /// </summary>
        public DateTime? MinFrom { get; private set; }
        public DateTime? MaxFrom { get; private set; }

        public DateTime? MaxTo { get; private set; }
        public DateTime? MinTo { get; private set; }

        public bool NotNull { get; }


        public DatePeriodViewModel(
            BaseInjectionParameters p,
            ZusDatePeriod period = null,
            string fromLabel = null,
            string toLabel = null,
            bool notNull = false,
            Action onDatesChanged = null,
            Action onValidatedValuesChanged = null)
            : base(p, onValidatedValuesChanged)
        {
            _onDatesChanged = onDatesChanged;
            // The constructor writes the backing fields directly. No callback, notification or
            // validation runs for the initial values.
            _FromLabel = fromLabel ?? Translations.Get("FromLabel");
            _ToLabel = toLabel ?? Translations.Get("ToLabel");
            // .Date drops any time of day, so an incoming value with a time part is stored at
            // midnight and compares by day alone against the bounds.
            _From = period?.From?.Date;
            _To = period?.To?.Date;
            NotNull = notNull;
        }

        private void OnDatesChanged()
        {
            _onDatesChanged?.Invoke();
        }

        /// <summary>
        /// Any bound left out becomes null, so each call clears every bound it does not name.
        /// </summary>
        public void SetBoundDates(
            DateTime? minFrom = null,
            DateTime? maxFrom = null,
            DateTime? minTo = null,
            DateTime? maxTo = null)
        {
            MinFrom = minFrom;
            MaxFrom = maxFrom;
            MinTo = minTo;
            MaxTo = maxTo;
            ValidateAll(true);
        }

        public ZusDatePeriod Get()
        {
            // Returns null only when both ends are empty. With From set and To empty, the period
            // has a null "to" end.
            if (!HasData) return null;

            var from = From.HasValue ? new ZusDate(From.Value) : null;
            var to = To.HasValue ? new ZusDate(To.Value) : null;
            return new ZusDatePeriod(from, to);
        }

        protected override void OnDisposing()
        {
            // Drops the caller's callback so a disposed instance no longer invokes it or holds a
            // reference to it.
            _onDatesChanged = null;
            base.OnDisposing();
        }
    }
}
