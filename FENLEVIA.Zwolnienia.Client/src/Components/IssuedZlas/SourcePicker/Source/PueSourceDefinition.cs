/*
 * Lists and opens ZLA records from the PUE source. It converts the screen's generic filtering and
 * sorting criteria into PUE column conditions before calling the issued-records provider under the
 * MyMP access context. Unlike the KSI definition, PUE has its own column for the combined
 * series-and-number criterion, so every criterion goes one-to-one through the static map with no
 * splitting. Unmapped criteria are dropped, and a filter or sort that ends up empty is sent as
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.AdvancedCriteria;
using FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.Criterium;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using FENLEVIA.Zwolnienia.Client.Zla;

namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.SourcePicker.Source
{
    public class PueSourceDefinition : IZlaSourceDefinition
    {
        private readonly IIssuedZlasProvider _issuedZlasProvider;
        private readonly IZlaViewModelFactory _zlaFactory;

        public string Name => "PUE";

        public PueSourceDefinition(IIssuedZlasProvider issuedZlasProvider, IZlaViewModelFactory zlaFactory)
        {
            _issuedZlasProvider = issuedZlasProvider;
            _zlaFactory = zlaFactory;
        }

        public ZlaViewModel GetDetails(ZlaIdDto id)
        {
            // Unlike the KSI source, the provider result goes to the factory as-is, with no
            // unwrapping.
            var zla = _issuedZlasProvider.GetPueZlaDetails(id, AccessContext.MyMP);
            return _zlaFactory.Create(null, zla, null);
        }

        public ZlaPaginatedResultDto<ZlaDto> Get(SourceCriteriasCDto criterias)
        {
            // criterias must be non-null; its pagination passes through unchanged.
            return _issuedZlasProvider.GetPue(criterias.Pagination, Convert(criterias.Sorting),
                Convert(criterias.Filtering), AccessContext.MyMP);
        }

        private ZusZlaPueFiltering Convert(FilteringCriteriaCDto filtering)
        {
            // Null and unmapped criteria are removed; a null filtering or criteria list gives an
            // empty array, never null.
            var safeConditions = (filtering?.Criteria?.Select(c => Convert(c)).Where(c => c != null)
                                  ?.ToArray() ?? new ZusZlaPueFilteringCondition[0]);

            // Empty yields null, so the next line only runs when filtering is non-null.
            if (safeConditions != null && !safeConditions.Any())
                return null;

            return new ZusZlaPueFiltering(filtering.ConjunctionOperator, safeConditions);
        }

        private ZusZlaPueFilteringCondition Convert(FilteringCriteriumCDto criterium)
        {
            var column = Convert(criterium?.Criterium);
            if (column == null) return null;
            return new ZusZlaPueFilteringCondition(column.Value, criterium.Operator, criterium.Value);
        }

        private ZusZlaPueSorting Convert(SortingCriteriumCDto[] sorting)
        {
            // Here a null sorting array leaves optimized null, which the next check handles
            // together with the empty case.
            var optimized = (sorting?.Select(c => Convert(c)).Where(c => c != null)
                ?.ToArray() ?? null);

            if (optimized == null || !optimized.Any())
                return null;

            return new ZusZlaPueSorting(optimized);
        }

        private ZusZlaPueSortingCondition Convert(SortingCriteriumCDto criterium)
        {
            if (criterium == null) return null;
            var column = Convert(criterium.Criterium);
            if (column == null) return null;
            return new ZusZlaPueSortingCondition(column.Value, criterium.Direction);
        }

        /// <summary>
        /// Holds the same entries as the KSI map, plus SeriesNumberZla, which PUE takes as a single
        /// column.
        /// </summary>
        private static readonly Dictionary<Criterium.Criterium, ZlaPueColumn> _mappings =
            new Dictionary<Criterium.Criterium, ZlaPueColumn>
            {
                {Criterium.Criterium.CareeBirthday, ZlaPueColumn.DataUrodzeniaKrewnego},
                {Criterium.Criterium.DaysInHospital, ZlaPueColumn.LiczbaDniPobytuWSzpitalu},
                {Criterium.Criterium.FamilyName, ZlaPueColumn.NazwiskoUbezpieczonego},
                {Criterium.Criterium.GivenName, ZlaPueColumn.ImieUbezpieczonego},
                {Criterium.Criterium.Icd10Code, ZlaPueColumn.KodICD10},
                {Criterium.Criterium.LeaveFrom, ZlaPueColumn.NieobecnoscOdDnia},
                {Criterium.Criterium.LeaveTo, ZlaPueColumn.NieobecnoscDoDnia},
                {Criterium.Criterium.PhysicianGivenName, ZlaPueColumn.ImieLekarza},
                {Criterium.Criterium.PhysicianFamilyName, ZlaPueColumn.NazwiskoLekarza},
                {Criterium.Criterium.PhysicianId, ZlaPueColumn.IdentyfikatorLekarza},
                {Criterium.Criterium.IssueDate, ZlaPueColumn.DataWystawienia},
                {Criterium.Criterium.Status, ZlaPueColumn.Status},
                {Criterium.Criterium.PayerId, ZlaPueColumn.IdentyfikatorPlatnika},
                {Criterium.Criterium.PayerIdType, ZlaPueColumn.RodzajIdentyfikatoraPlatnika},
                {Criterium.Criterium.HospitalizedFrom, ZlaPueColumn.PobytWSzpitaluOd},
                {Criterium.Criterium.HospitalizedTo, ZlaPueColumn.PobytWSzpitaluDo},
                {Criterium.Criterium.Pesel, ZlaPueColumn.Pesel},
                {Criterium.Criterium.RelativityCode,ZlaPueColumn.KodZwiazku},
                {Criterium.Criterium.SeriesNumberZla, ZlaPueColumn.SeriaINumerZwolnienia}
            };

        private ZlaPueColumn? Convert(CriteriumCDto criterium)
        {
            // Returns null for a null criterium, a null inner value or an unmapped criterion;
            // callers drop such entries.
            if (criterium == null || criterium.Criterium == null) return null;
            if (!_mappings.ContainsKey(criterium.Criterium)) return null;
            return _mappings[criterium.Criterium];
        }
    }
}
