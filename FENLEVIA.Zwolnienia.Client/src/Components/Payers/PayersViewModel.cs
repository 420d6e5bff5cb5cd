/*
 * Lets the user choose payers for a document, either from payers built from the supplied DTOs or
 * from one payer typed in by identifier. AnotherPayer, when present, replaces the list in both
 * validation and Get. ValidatePayers reports an error only when RequirePayer is set, no typed
 * payer exists and the selection is empty. RequestAnotherPayer and RequestExistingPayersPicker
 * switch between the two modes, and each switch revalidates everything.
 */
using FENLEVIA.Common.Extensions;
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.WPF.Validation.Model;
using FENLEVIA.Zwolnienia.Client.Components.Payers.Payer;
using FENLEVIA.Zwolnienia.Client.Zla.PayerId;
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Components.Payers
{
    public class PayersViewModel : ValidatingViewModel
    {
        private IEnumerable _Test;
        private PayerViewModel[] _SelectedPayers;
        private PayerIdViewModel _AnotherPayer;
        private bool _RequirePayer;
        private readonly IPayerIdViewModelFactory _payerIdFactory;

        public PayerViewModel[] AvailablePayers { get; }
        public IEnumerable Test
        {
            get { return _Test; }
            set
            {
                if (_Test != value)
                {
                    _Test = value;
                    NotifyOfPropertyChange(() => Test);
                }
            }
        }

        [Method(nameof(ValidatePayers))]
        public PayerViewModel[] SelectedPayers
        {
            get { return _SelectedPayers; }
            set
            {
                if (_SelectedPayers != value)
                {
                    _SelectedPayers = value;
                    NotifyOfValidatedPropertyChange(() => SelectedPayers);
                }
            }
        }

        public PayerIdViewModel AnotherPayer
        {
            get { return _AnotherPayer; }
            set
            {
                if (_AnotherPayer != value)
                {
                    // This view model owns the typed payer, so a replaced one, or one cleared to
                    // null, is disposed.
                    _AnotherPayer?.Dispose();
                    _AnotherPayer = value;
                    NotifyOfValidatedPropertyChange(() => AnotherPayer);
                }
            }
        }

        public bool RequirePayer
        {
            get { return _RequirePayer; }
            set
            {
                if (_RequirePayer != value)
                {
                    _RequirePayer = value;
                    NotifyOfPropertyChange(() => RequirePayer);
                    // ValidatePayers reads RequirePayer, so both properties it affects are
                    // revalidated.
                    ValidateProperty(() => AnotherPayer);
                    ValidateProperty(() => SelectedPayers);
                }
            }
        }

        public PayersViewModel(BaseInjectionParameters p, 
                               IPayerViewModelFactory payerFactory,
                               IPayerIdViewModelFactory payerIdFactory, 
                               ZusPayerDto[] payers = null,
                               Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
        {
            _payerIdFactory = payerIdFactory;
            // A null payers array gives an empty list rather than null.
            AvailablePayers = payers?
                .Select(py => payerFactory.Create(py))
                .ToArray() ?? new PayerViewModel[0];
            // Every available payer starts selected. The field is written directly, so no
            // validation runs during construction.
            _SelectedPayers = AvailablePayers;
        }

        public async Task RequestAnotherPayer()
        {
            // The child's validated-value changes are passed on as inner validation of
            // AnotherPayer, so its errors reach this view model.
            AnotherPayer = await _e.ExecuteAsync(() => _payerIdFactory.Create(onValidatedValuesChanged: () => NotifyInnerValidation(() => AnotherPayer)));
            ValidateAll(true);
        }

        public async Task RequestExistingPayersPicker()
        {
            // The setter disposes the typed payer, and the view falls back to the selected list.
            AnotherPayer = null;
            ValidateAll(true);
        }

        private ClientValidationError ValidatePayers()
        {
            if (!RequirePayer)
                return null;

            if (AnotherPayer != null)
                return null;

            // A null SelectedPayers counts as valid, and only a non-null empty array fails.
            if (SelectedPayers?.Any() ?? true)
                return null;

            return new ClientValidationError(Translations.Get("NonePayerError"));
        }

        public ZusPayerDto[] Get()
        {
            // A typed payer takes priority over any selection.
            if (AnotherPayer != null)
                return ExtractAnotherPayer();

            return SelectedPayers?.Select(i => i.Get()).ToArray();
        }

        private ZusPayerDto[] ExtractAnotherPayer()
        {
            var payer = AnotherPayer?.Get();
            // An empty array is returned when the child yields no payer.
            if (payer == null)
                return new ZusPayerDto[0];

            var fullPayer = CreateDtoForIdentifier(payer);
            return new ZusPayerDto[] { fullPayer };
        }

        private ZusPayerDto CreateDtoForIdentifier(KedPayer payer)
        {
            // The result uses the translated "OtherPayerLabel" and the payer's PayerId, which is
            // null when payer is null.
            return new KedPayerIdentifierToZusPayerDtoConverter().Convert(Translations.Get("OtherPayerLabel"), payer?.PayerId);
        }
        
        protected override void OnDisposing()
        {
            AvailablePayers?.DisposeAll();
            base.OnDisposing();
        }
    }
}
