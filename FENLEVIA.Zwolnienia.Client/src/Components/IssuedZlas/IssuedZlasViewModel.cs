/*
 * Shows a paged list of issued ZLA records drawn from the source selected in the finder and
 * refreshes it whenever its inputs change. Changes to finder or advanced criteria, and events from
 * the changes notifier, reload the first page and replace the list. The paginator's load-more
 * request fetches the next page and appends it. Each fetch combines finder and advanced criteria
 * with AND and sorts by issue date, newest first. Asking for an item's details loads them from the
 * same source and opens a preview window.
 */
namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas
{
    using AdvancedCriteria;
    using System.Linq;
    using System.Threading.Tasks;
    using Infrastructure.Business;
    using Finder;
    using System;
    using WPF.Components.Base;
    using SourcePicker.Source;
    using Screens.PreviewZla;
    using Zla;
    using ZlaList;
    using Valsatra.Model;
    using Valsatra.Model.Enums;
    using Valsatra.Model.Common;
    using Paginator;
    using Criterium;

    public class IssuedZlasViewModel : ValidatingViewModel
    {
        private readonly IIssuedZlasChangesNotifier _changesNotifier;
        private readonly IPreviewZlaViewModelFactory _previewZlaFactory;
        private readonly IZlaViewModelFactory _zlaFactory;

        public IssuedZlasFinderViewModel Finder { get; }
        public AdvancedCriteriaViewModel AdvancedCriteria { get; }
        public ZlaListViewModel List { get; }
        public PaginatorViewModel Paginator { get; }

        public IssuedZlasViewModel(BaseInjectionParameters p,
            IIssuedZlasFinderViewModelFactory finderFactory,
            IAdvancedCriteriaViewModelFactory advancedCriteria,
            IZlaListViewModelFactory listFactory,
            IPaginatorViewModelFactory paginatorFactory,
            IPreviewZlaViewModelFactory previewZlaFactory,
            IIssuedZlasChangesNotifier changesNotifier,
            IZlaViewModelFactory zlaFactory)
            : base(p)
        {
            _zlaFactory = zlaFactory;
            _previewZlaFactory = previewZlaFactory;
            _changesNotifier = changesNotifier;
            // The handler is removed in OnDisposing; without that, the notifier would keep this
            // instance alive and go on reloading after disposal.
            _changesNotifier.Changed += OnChanged;

            // Finder and Paginator must exist before the first load, because ProvideZlasAsync
            // reads Finder.SourcePicker.Source and Paginator.Default.
            Finder = finderFactory.Create(OnCriteriasChanged);
            AdvancedCriteria = advancedCriteria.Create(OnCriteriasChanged);
            List = listFactory.Create(requestItemCallback: async vm => await OnItemDetailsRequestedAsync(vm));
            Paginator = paginatorFactory.Create(async () => await RequestLoadMoreAsync());

            // The first load is started but not awaited, so the constructor returns before any
            // results arrive.
            InitializeZlasAsync();
        }

        private void OnChanged(ZlaChangeArgs obj)
        {
            // Any change event discards the loaded pages and reloads from the first page rather
            // than patching single rows.
            InitializeZlasAsync();
        }

        private async Task InitializeZlasAsync()
        {
            ReplaceResult(
                await ProvideZlasAsync());
        }

        private void ReplaceResult(ZlaPaginatedResultDto<ZlaDto> zlas)
        {
            var vms = _e.Execute(
                () => zlas?.Results?
                    .Select(zla => _zlaFactory.Create(zla))
                    .ToArray());
            List.SetZlas(vms);

            // If there is no total, for example when no source is selected, the total falls back
            // to the shown count. For 20 shown and 57 total the call is Set(20, 57).
            Paginator.Set(List.Count, zlas?.TotalCount ?? List.Count);
        }

        private void AppendResult(ZlaPaginatedResultDto<ZlaDto> zlas)
        {
            // A null page leaves the list and paginator as they are, unlike ReplaceResult, which
            // still passes the result on.
            if (zlas == null)
            {
                return;
            }
            var vms = _e.Execute(
                () => zlas?.Results?
                    .Select(zla => _zlaFactory.Create(zla))
                    .ToArray());
            List.AppendZlas(vms);

            // Counts grow with each append: 20 shown plus 20 more with a total of 57 gives Set(40,
            // 57).
            Paginator.Set(List.Count, zlas.TotalCount);
        }

        private async Task OnItemDetailsRequestedAsync(ZlaViewModel input)
        {
            var source = Finder?.SourcePicker?.Source;
            // With no selected source, no details are loaded and no window is opened.
            if (source == null)
            {
                return;
            }

            var vm = await _e.ExecuteAsync(
                () => source.GetDetails(input?.Id?.GetDto()), this);

            var viewmodel = await _e.ExecuteAsync(
                () => _previewZlaFactory.Create(vm), this);

            _n.RequestWindow(viewmodel);
        }

        private Task OnCriteriasChanged() => InitializeZlasAsync();

        private async Task RequestLoadMoreAsync()
        {
            AppendResult(
                await ProvideZlasAsync(pagination: Paginator.Get()));
        }

        private async Task<ZlaPaginatedResultDto<ZlaDto>> ProvideZlasAsync(
            ZusPagination pagination = default(ZusPagination))
        {
            var source = Finder?.SourcePicker?.Source;
            if (source == null)
            {
                return null;
            }

            // Calls without pagination, meaning reloads, start from the paginator's default page.
            pagination = pagination ?? Paginator.Default;
            return await _e.ExecuteAsync(
                () => source.Get(GetCriterias(pagination)), this);
        }

        private SourceCriteriasCDto GetCriterias(ZusPagination pagination = null)
        {
            // Null results become empty arrays so that Concat below never receives null.
            var defaultCriterias = Finder.ExtractDefaultCriteria() ??
                new FilteringCriteriumCDto[0];
            var advancedCriterias = AdvancedCriteria.ExtractAdvancedFilteringCriteria() ??
                new FilteringCriteriumCDto[0];
            // Every finder and advanced criterion must match, because they are joined by a single
            // AND.
            var filtering = new FilteringCriteriaCDto(FilterLogicalConjuctionOperator.AND,
                defaultCriterias.Concat(advancedCriterias).ToArray());

            var sorting = ExtractDefaultSorting();

            return new SourceCriteriasCDto(pagination, filtering, sorting);
        }

        private SortingCriteriumCDto[] ExtractDefaultSorting()
        {
            // The sort is fixed: newest issue date first, whatever criteria are set.
            return new[]
            {
                new SortingCriteriumCDto(CriteriumCDto.IssueDate, SortingDirection.DESC)
            };
        }

        protected override void OnDisposing()
        {
            // The handler is detached before the children are disposed, so a late change event
            // cannot reload through them.
            _changesNotifier.Changed -= OnChanged;

            List?.Dispose();
            Finder?.Dispose();
            AdvancedCriteria?.Dispose();
            Paginator?.Dispose();

            base.OnDisposing();
        }
    }
}
