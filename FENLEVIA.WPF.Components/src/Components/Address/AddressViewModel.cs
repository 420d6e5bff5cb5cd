/*
 * Edits one postal address by composing finder and autocomplete child view models for suggestion,
 * country, commune, city and street with plain postal code, house and flat fields. Address has no
 * backing field: reading builds a new AddressCDto from the children and fields, and writing pushes
 * values into them and then calls OnSet. Lookups go through the optional parts provider wrapped by
 * the error handler. Choosing a suggestion replaces the whole address. Changing country recomputes
 * IsLocal, which sets the commune's NotNull flag. Each child reports validation changes back
 * through NotifyInnerValidation.
 */
using FENLEVIA.Common.Extensions;
using FENLEVIA.WPF.Common.Controls.Model;
using FENLEVIA.WPF.Components.Attributes.Validation;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Components.GenericAutoComplete;
using FENLEVIA.WPF.Components.Components.GenericFinder;
using FENLEVIA.WPF.Components.Extensions;
using FENLEVIA.WPF.Components.Interfaces.Components;
using FENLEVIA.WPF.Components.Model.CDtos.Address;
using FENLEVIA.WPF.Validation.API.Attributes;
using System;
using System.Collections.Generic;

namespace FENLEVIA.WPF.Components.Components.Address
{
    public class AddressViewModel : ValidatingViewModel
    {
        /// <summary>
        /// False while no country is selected.
        /// </summary>
        public bool IsLocal => Country.Value?.IsLocal == true;

        [Conditional("NotNull", typeof(NotNullAttribute))]
        [Attributes.Validation.Address(false)]
        public AddressCDto Address
        {
            get => GetAddressCDto();
            set
            {
                // A fresh AddressCDto is built for the comparison, so OnSet runs only when value
                // differs by that type's equality.
                if (GetAddressCDto() != value)
                {
                    // Writes backing fields and child values directly, so one OnSet refreshes all
                    // bindings and revalidates instead of per-field notifications.
                    SetAddressCDto(value);
                    OnSet();
                }
            }
        }

        public GenericFinderViewModel<AddressSuggestionCDto?> Suggestion { get; }
        public GenericFinderViewModel<CountryCDto?> Country { get; }
        public GenericFinderViewModel<CommuneCDto?> Commune { get; }
        public GenericAutoCompleteViewModel<string> City { get; }
        public GenericAutoCompleteViewModel<string> Street { get; }

        private string _PostalCode;

        [Conditional("IsLocal", typeof(NotNullAttribute))]
        public string PostalCode
        {
            get => _PostalCode;
            set
            {
                if (_PostalCode != value)
                {
                    _PostalCode = value;
                    NotifyOfValidatedPropertyChange(() => PostalCode);
                }
            }
        }

        /// <summary>
        /// Triggered by OnSuggestionChanged after a suggestion has been applied.
        /// </summary>
        public Requestor HouseNoFocusRequestor { get; } = new Requestor();

        private string _HouseNo;
        [Conditional("NotNull", typeof(NotNullAttribute))]
        public string HouseNo
        {
            get => _HouseNo;
            set
            {
                if (_HouseNo != value)
                {
                    _HouseNo = value;
                    NotifyOfValidatedPropertyChange(() => HouseNo);
                }
            }
        }

        private string _FlatNo;
        /// <summary>
        /// Plain notification only, so editing the flat number neither validates nor sets IsDirty.
        /// </summary>
        public string FlatNo
        {
            get => _FlatNo;
            set
            {
                if (_FlatNo != value)
                {
                    _FlatNo = value;
                    NotifyOfPropertyChange(() => FlatNo);
                }
            }
        }

        private bool _NotNull;
        private readonly IAddressPartsProvider _partsProvider;

        public bool NotNull
        {
            get => _NotNull;
            // The constructor and SetNotNull write _NotNull directly, so only this private setter
            // calls UpdateComputedValidationRules and raises the NotNull change.
            private set
            {
                if (_NotNull != value)
                {
                    _NotNull = value;
                    UpdateComputedValidationRules();
                    NotifyOfPropertyChange(() => NotNull);
                }
            }
        }

        /// <summary>
        /// With no parts provider the lookup expression evaluates to null.
        /// </summary>
        private IEnumerable<AddressSuggestionCDto?> SuggestionsProvider(string key) => _e.Execute(() => _partsProvider?.Find(key).AsNullable());
        private IEnumerable<CountryCDto?> CountriesProvider(string key) => _e.Execute(() => _partsProvider?.FindCountries(key).AsNullable());
        private IEnumerable<CommuneCDto?> CommunesProvider(string key) => _e.Execute(() => _e.Execute(() => _partsProvider?.FindCommunes(key).AsNullable()));
        /// <summary>
        /// Street lookups are narrowed by the current PostalCode, City.Value and the selected
        /// commune's TerytCode, which is null when no commune is chosen.
        /// </summary>
        private IEnumerable<string> StreetsProvider(string key) => _e.Execute(() => _e.Execute(() => _partsProvider?.FindStreets(key, PostalCode, City.Value, Commune.Value?.Teryt.TerytCode)));
        private IEnumerable<string> CitiesProvider(string key) => _e.Execute(() => _e.Execute(() => _partsProvider?.FindCities(key, Commune.Value?.Teryt.TerytCode)));

        public AddressViewModel(
            BaseInjectionParameters p,
            IGenericFinderViewModelFactory finderFactory,
            IGenericAutoCompleteViewModelFactory autoCompleteFactory,
            AddressCDto? cdto,
            bool notNull = false,
            Action onValidatedValuesChanged = null,
            IAddressPartsProvider partsProvider = null
        )
            : base(p, onValidatedValuesChanged)
        {
            _partsProvider = partsProvider;
            _NotNull = notNull;
            // Suggestion gets no initial value or NotNull flag; it only feeds OnSuggestionChanged.
            Suggestion = finderFactory.Create(SuggestionsProvider, OnSuggestionChanged, onValidatedValuesChanged: () => NotifyInnerValidation(() => Suggestion));
            Country = finderFactory.Create(CountriesProvider, OnCountryChanged, cdto?.Country, notNull, () => NotifyInnerValidation(() => Country));
            City = autoCompleteFactory.Create(CitiesProvider, null, cdto?.City, notNull, () => NotifyInnerValidation(() => City));
            // Commune's NotNull flag comes from whether the initial address is local, not from
            // notNull; Street gets no notNull flag.
            Commune = finderFactory.Create(CommunesProvider, null, cdto?.Commune, cdto?.IsLocal == true, () => NotifyInnerValidation(() => Commune));
            Street = autoCompleteFactory.Create(StreetsProvider, null, cdto?.Street, onValidatedValuesChanged: () => NotifyInnerValidation(() => Street));
        }

        /// <summary>
        /// A cleared suggestion leaves the address untouched. A chosen one is converted and
        /// assigned through Address, which updates every part and revalidates.
        /// </summary>
        private bool OnSuggestionChanged(AddressSuggestionCDto? old, AddressSuggestionCDto? @new)
        {
            if (@new == null)
                return true;
            Address = @new.Value.ToAddressCDto();
            HouseNoFocusRequestor.Request(null);
            return false;
        }

        private bool OnCountryChanged(CountryCDto? old, CountryCDto? @new)
        {
            // Equal codes, including both null, mean the country is unchanged, so recomputation is
            // skipped. Otherwise IsLocal is re-announced, the commune rule updated and everything
            // revalidated with the parent notified.
            if (old?.Code == @new?.Code)
                return true;
            NotifyOfPropertyChange(() => IsLocal);
            UpdateComputedValidationRules();
            ValidateAll(true);
            return true;
        }

        private void UpdateComputedValidationRules()
        {
            // Commune's NotNull flag follows IsLocal.
            Commune.SetNotNull(IsLocal, true);
        }

        /// <summary>
        /// Sets values without OnSet: no binding refresh, no validation and IsDirty unchanged.
        /// </summary>
        public void SetSilently(AddressCDto cdto) => SetAddressCDto(cdto);

        /// <summary>
        /// Updates Street, City and Country's NotNull flags but not Commune's. Then one OnSet
        /// refreshes bindings, clears dirty and, unless performValidation is false, revalidates
        /// everything.
        /// </summary>
        public void SetNotNull(bool notNull, bool performValidation = true)
        {
            _NotNull = notNull;
            Street.SetNotNull(notNull, false);
            City.SetNotNull(notNull, false);
            Country.SetNotNull(notNull, false);
            OnSet(performValidation);
        }

        /// <summary>
        /// Fields are written directly, so setters do not validate or mark the model dirty here.
        /// </summary>
        private void SetAddressCDto(AddressCDto cdto)
        {
            Country.SetValue(cdto.Country, true, false);
            Commune.SetValue(cdto.Commune, true, false);
            Street.SetValue(cdto.Street, true, false);
            City.SetValue(cdto.City, true, false);
            _PostalCode = cdto.PostalCode;
            _HouseNo = cdto.HouseNo;
            _FlatNo = cdto.FlatNo;
        }

        /// <summary>
        /// A missing country selection becomes CountryCDto.Poland in the built address.
        /// </summary>
        private AddressCDto GetAddressCDto() => new AddressCDto(Country.Value ?? CountryCDto.Poland)
        {
            City = City.Value,
            Commune = Commune.Value,
            PostalCode = PostalCode,
            Street = Street.Value,
            HouseNo = HouseNo,
            FlatNo = FlatNo
        };

        protected override void OnDisposing()
        {
            // Children are disposed before the base disposes the validator; the null-conditional
            // calls skip any child that was not created.
            Country?.Dispose();
            Commune?.Dispose();
            Suggestion?.Dispose();
            Street?.Dispose();
            City?.Dispose();
            base.OnDisposing();
        }
    }
}
