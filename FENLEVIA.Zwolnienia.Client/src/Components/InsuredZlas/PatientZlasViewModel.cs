/*
 * Loads a paged list of Zla entries issued for one insured person and opens a read-only preview
 * window when an entry is picked from that list. The constructor wires the list's pick callback to
 * RequestPreviewAsync and the paginator's load-more callback to LoadMoreZlasAsync, then starts
 * SetZlasAsync. Both loaders run GetZlas through _e, turn each returned item into a view model
 * with the Zla factory, then give the paginator the list's new count and the server total. The
 * child view models are disposed with this one.
 */
namespace FENLEVIA.Zwolnienia.Client.Components.InsuredZlas
{
    using FENLEVIA.Valsatra.Model.Common;
    using FENLEVIA.Zwolnienia.Client.Components.InsuredZlas.InsuredDisplay;
    using FENLEVIA.Zwolnienia.Client.Components.Paginator;
    using FENLEVIA.Zwolnienia.Client.Components.ZlaList;
    using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
    using FENLEVIA.Zwolnienia.Client.Screens.PreviewZla;
    using FENLEVIA.Zwolnienia.Client.Zla;
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using WPF.Components.Base;
    using FENLEVIA.Valsatra.Model;

    public class PatientZlasViewModel : ValidatingViewModel
    {
        private readonly IIssuedZlasProvider _issuedZlasProvider;
        private readonly IZlaViewModelFactory _zlaFactory;
        private readonly IPreviewZlaViewModelFactory _previewZlaFactory;

        public InsuredDisplayViewModel Insured { get; }
        public ZlaListViewModel List { get; }
        public PaginatorViewModel Paginator { get; }

        public PatientZlasViewModel(BaseInjectionParameters p, IIssuedZlasProvider issuedZlasProvider, IZlaListViewModelFactory listFactory, IPaginatorViewModelFactory paginatorFactory, IPreviewZlaViewModelFactory previewZlaFactory, InsuredDisplay.IInsuredDisplayViewModelFactory insuredFactory, IZlaViewModelFactory zlaFactory, ZusInsuredPerson insured, Action onValidatedValuesChanged = null)
            : base(p, onValidatedValuesChanged)
        {
            _previewZlaFactory = previewZlaFactory;
            _zlaFactory = zlaFactory;
            _issuedZlasProvider = issuedZlasProvider;

            Insured = insuredFactory.Create(insured);
            List = listFactory.Create(null, async zla => await RequestPreviewAsync(zla));
            Paginator = paginatorFactory.Create(async () => await LoadMoreZlasAsync());

            // Not awaited, so the constructor returns at once and the list fills when the first
            // page arrives.
            SetZlasAsync(insured);
        }

        /// <summary>
        /// Fetches the entry's full details read-only, builds a new Zla view model from them, wraps
        /// it in a preview view model and hands that to _n.RequestWindow.
        /// </summary>
        private async Task RequestPreviewAsync(ZlaViewModel zla)
        {
            // A null pick, or null details below, ends the method with no window opened.
            if(zla == null)
            {
                return;
            }

            var detailed = await _e.ExecuteAsync(() => _issuedZlasProvider.GetKsiZlaDetails(zla.Id.GetDto(), Valsatra.Model.Enums.AccessContext.ReadOnly), this);

            if(detailed == null)
            {
                return;
            }

            var vm = _e.Execute(() => _zlaFactory.Create(null, detailed?.Zla));
            var zlaPreviewViewModel = _e.Execute(() => _previewZlaFactory.Create(vm));

            _n.RequestWindow(zlaPreviewViewModel);
        }

        public async Task SetZlasAsync(ZusInsuredPerson insured)
        {
            var zlas = await _e.ExecuteAsync(() => GetZlas(), this);
            // If the result or its Results is null, vm is null and that null goes to the list.
            var vm = await _e.ExecuteAsync(() => zlas?.Results?.Select(zla => _zlaFactory.Create(zla))?.ToArray(), this);

            List.SetZlas(vm);
            // A missing result gives a total of 0.
            Paginator.Set(List.Count, zlas?.TotalCount ?? 0);
        }

        private ZusZlaKsiSorting GetDefaultSorting()
        {
            return ZusZlaKsiSorting.Default;
        }

        public async Task LoadMoreZlasAsync()
        {
            var zlas = await _e.ExecuteAsync(() => GetZlas(), this);
            var vm = await _e.ExecuteAsync(() => zlas?.Results?.Select(zla => _zlaFactory.Create(zla)).ToArray(), this);

            // Unlike SetZlasAsync, the new page is added after the existing entries.
            List.AppendZlas(vm);
            Paginator.Set(List.Count, zlas?.TotalCount ?? 0);
        }

        private ZlaPaginatedResultDto<ZlaDto> GetZlas()
        {
            // Paging comes from Paginator.Default, and the query uses the insured person held by
            // the Insured display.
            return _issuedZlasProvider.GetZlaForInsured(Insured.Insured, Paginator.Default, Valsatra.Model.Enums.AccessContext.ReadOnly);

        }

        /// <summary>
        /// Child view models are disposed before the base class runs its own cleanup.
        /// </summary>
        protected override void OnDisposing()
        {
            Insured?.Dispose();
            List?.Dispose();
            Paginator?.Dispose();

            base.OnDisposing();
        }
    }
}
