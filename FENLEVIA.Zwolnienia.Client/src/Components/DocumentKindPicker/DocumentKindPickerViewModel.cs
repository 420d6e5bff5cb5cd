/*
 * Offers a fixed choice of four document kinds and tracks the selected one, validated as required
 * when NotNull is set. A non-null selection passes its DocumentKind to an optional callback. The
 * choice list is built once per instance from DocumentKindViewModel.All, and Selected is compared
 * by reference, so a selection is expected to be an item of this instance's All.
 */
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.WPF.Validation.API.Attributes;
using System;
using System.Linq;

namespace FENLEVIA.Zwolnienia.Client.Components.DocumentKindPicker
{
    public class DocumentKindPickerViewModel : ValidatingViewModel
    {
        private DocumentKindViewModel _Selected;

        [Conditional(nameof(NotNull), typeof(NotNullAttribute))]
        public DocumentKindViewModel Selected
        {
            get => _Selected;
            set
            {
                if (!ReferenceEquals(_Selected, value))
                {
                    _Selected = value;
                    NotifyOfValidatedPropertyChange(() => Selected);
                    // Clearing the selection to null raises the validated change but does not
                    // invoke the callback.
                    if (value != null)
                        _selectionChangedCallback?.Invoke(value.Kind);
                }
            }
        }

        public bool NotNull { get; }
        
        /// <summary>
        /// DocumentKindViewModel.All builds new instances on every read. Capturing it once here
        /// gives this picker a stable set of items for reference comparison and binding.
        /// </summary>
        public DocumentKindViewModel[] All { get; } = DocumentKindViewModel.All;
        

        private Action<DocumentKind> _selectionChangedCallback;


        public DocumentKindPickerViewModel(
            BaseInjectionParameters p,
            bool notNull = false,
            DocumentKind? kind = null,
            Action<DocumentKind> selectionChangedCallback = null,
            Action onValidatedValuesChanged = null)
            : base(p, onValidatedValuesChanged)
        {
            NotNull = notNull;
            // Selected is assigned before the callback field is set, so the initial selection
            // never fires the callback. A null kind, or one not in the list, leaves Selected null.
            Selected = All?
                .FirstOrDefault(a =>
                    a.Kind == kind);
            _selectionChangedCallback = selectionChangedCallback;
        }

        protected override void OnDisposing()
        {
            _selectionChangedCallback = null;
            base.OnDisposing();
        }
    }

    public class DocumentKindViewModel
    {
        public DocumentKind Kind { get; }
        public string Name { get; }

        public DocumentKindViewModel(
            DocumentKind kind,
            string name)
        {
            Kind = kind;
            Name = name;
        }

        public static DocumentKindViewModel AZLA => new DocumentKindViewModel(
            DocumentKind.AZLA,
            "AZLA");

        public static DocumentKindViewModel ZLA => new DocumentKindViewModel(
            DocumentKind.ZLA,
            "ZLA - Oryginał");

        public static DocumentKindViewModel ZLACopy => new DocumentKindViewModel(
            DocumentKind.ZLA_Copy,
            "ZLA - Kopia");

        public static DocumentKindViewModel UZLA => new DocumentKindViewModel(
            DocumentKind.UZLA,
            "UZLA");

        /// <summary>
        /// Each access returns a new array of new instances, so items from two reads are never
        /// reference-equal.
        /// </summary>
        public static DocumentKindViewModel[] All => new[]
        {
            AZLA,
            ZLA,
            ZLACopy,
            UZLA
        };
    }
}
