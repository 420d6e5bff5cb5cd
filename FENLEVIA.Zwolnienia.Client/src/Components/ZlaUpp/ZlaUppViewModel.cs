/*
 * Fetches the UPP for a fixed certificate identifier and a document kind chosen in the picker,
 * then saves it to a file named after both.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.Zwolnienia.Client.Components.DocumentKindPicker;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using FENLEVIA.Zwolnienia.Client.Infrastructure.IO;
using System;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaUpp
{
    public class ZlaUppViewModel : ValidatingViewModel
    {
        private readonly IUppProvider _uppProvider;
        private readonly IUppFilePersistor _persistor;

        [NotNull]
        public ZlaIdDto Id { get; }
        public DocumentKindPickerViewModel KindPicker { get; }
        public ZlaUppViewModel(BaseInjectionParameters p, 
            IDocumentKindPickerViewModelFactory kindPickerFactory,
            IUppProvider uppProvider,
            IUppFilePersistor persistor,
            
            ZlaIdDto id,
            DocumentKind? kind,
            Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
        {
            _uppProvider = uppProvider;
            _persistor = persistor;
            this.Id = id;
            this.KindPicker = kindPickerFactory.Create(true, kind, null, () => 
                this.NotifyInnerValidation(() => this.KindPicker));
            this.OnSet();
        }

        public async Task<bool> RequestUpp()
        {
            if(!this.IsValid) { return false; }
            var upp = await _e.ExecuteAsync(() => this._uppProvider.Get(this.Id, this.KindPicker.Selected.Kind), this);
            // An empty or whitespace UPP raises an error that names the identifier and kind, and
            // the method returns false without saving.
            if (string.IsNullOrWhiteSpace(upp)) {
                _e.RaiseError($"Nie znaleziono UPP dla {this.Id?.ToString()} - {this.KindPicker.Selected.Kind}", null);
                return false; 
            }
            // The parts are joined with no separator, so series AB and number 1234567 give
            // AB1234567 followed by the kind's name.
            var name = $"{this.Id?.Serie}{this.Id?.Number}{this.KindPicker?.Selected?.Kind}";
            // Returns the persistor's result, or false as the fallback.
            return _e.Execute(() => this._persistor.SaveFile(name, upp), fallback: false);
        }

        protected override void OnDisposing()
        {
            this.KindPicker?.Dispose();
            base.OnDisposing();
        }
    }
}
