/*
 * Holds an issue-date range picker and turns its chosen bounds into filter criteria for issued Zla
 * searches. The picker calls the optional callback on each change, so the owner can rerun its
 * search. ExtractAdvancedFilteringCriteria reads the bounds at the time it is enumerated.
 */
namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.AdvancedCriteria
{
    using Criterium;
    using DatePeriod;
    using FENLEVIA.Valsatra.Model.Common;
    using FENLEVIA.Valsatra.Model.Enums;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using WPF.Components.Base;

    public class AdvancedCriteriaViewModel : ValidatingViewModel
    {
        public DatePeriodViewModel Dates { get; }
        private Func<Task> _onChangedTaskFactory;

        public AdvancedCriteriaViewModel(BaseInjectionParameters p, IDatePeriodViewModelFactory datesFactory, Func<Task> onChangedTaskFactory = null)
            : base(p)
        {
            // The lambda captures the constructor parameter, so it works even though the field is
            // assigned on the next line.
            Dates = datesFactory.Create(null, "Wystawione po", "Wystawione przed", false, () => onChangedTaskFactory?.Invoke());
            _onChangedTaskFactory = onChangedTaskFactory;
        }

        /// <summary>
        /// Yields zero, one or two criteria: From becomes an IssueDate greater-than condition and
        /// To a less-than one, both as ZusDate strings. With only From set, one criterion comes
        /// back; with neither set, none.
        /// </summary>
        public IEnumerable<FilteringCriteriumCDto> ExtractAdvancedFilteringCriteria()
        {
            var issueFromDate = Dates?.From.HasValue == true ? new ZusDate(Dates.From.Value) : null;
            var issueToDate = Dates?.To.HasValue == true ? new ZusDate(Dates.To.Value) : null;

            if (issueFromDate != null)
            {
                yield return new FilteringCriteriumCDto(CriteriumCDto.IssueDate, FilterLogicalOperator.GreaterThan, issueFromDate.DateAsString);
            }

            if (issueToDate != null)
            {
                yield return new FilteringCriteriumCDto(CriteriumCDto.IssueDate, FilterLogicalOperator.LesserThan, issueToDate.DateAsString);
            }
        }

        protected override void OnDisposing()
        {
            Dates?.Dispose();

            base.OnDisposing();
        }
    }
}
