/*
 * Lists and opens ZLA records from the KSI source. It turns the screen's generic filtering and
 * sorting criteria into KSI column conditions and hands them, with the pagination, to the
 * issued-records provider under the MyMP access context. Get runs both conversions, and each one
 * drops criteria that have no column in the shared static map. When nothing is left, each
 * conversion returns null instead of an empty set. The combined series-and-number criterion has no
 * KSI column, so it is split into separate series and number conditions placed ahead of the mapped
 * ones.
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
    public class KsiSourceDefinition : IZlaSourceDefinition
    {
        private readonly IIssuedZlasProvider _issuedZlasProvider;
        private readonly IZlaViewModelFactory _zlaFactory;

        public string Name => "KSI";

        public KsiSourceDefinition(IIssuedZlasProvider issuedZlasProvider, IZlaViewModelFactory zlaFactory)
        {
            _issuedZlasProvider = issuedZlasProvider;
            _zlaFactory = zlaFactory;
        }

        /// <summary>
        /// The provider result is unwrapped with ?., so if the provider returns null the factory is
        /// still called, with a null record; the first and third factory arguments are always null
        /// here.
        /// </summary>
        public ZlaViewModel GetDetails(ZlaIdDto id)
        {
            var zla = _issuedZlasProvider.GetKsiZlaDetails(id, AccessContext.MyMP)?.Zla;
            return _zlaFactory.Create(null, zla, null);
        }

        public ZlaPaginatedResultDto<ZlaDto> Get(SourceCriteriasCDto criterias)
        {
            // criterias itself is dereferenced and must be non-null; its pagination passes through
            // unchanged, while a null Sorting or Filtering becomes null, meaning no condition is
            // sent.
            return _issuedZlasProvider.GetKsi(criterias.Pagination, Convert(criterias.Sorting),
                Convert(criterias.Filtering), AccessContext.MyMP);
        }

        private ZusZlaKsiFiltering Convert(FilteringCriteriaCDto filtering)
        {
            // Split series/number conditions come first, then one condition per mapped criterion;
            // SeriesNumberZla has no entry in _mappings, so the second part cannot add it again.
            // ToArray always yields an array, so optimized is never null.
            var optimized = TryGetSpecialConvertedFilteringColumns(filtering)
                .Concat(filtering?.Criteria?.Select(c => Convert(c)).Where(c => c != null) ??
                        new ZusZlaKsiFilteringCondition[0]).ToArray();

            // An empty result, including the case where filtering is null, yields null rather than
            // an empty filter; reaching the next line therefore implies filtering is non-null.
            if (optimized != null && !optimized.Any())
                return null;

            return new ZusZlaKsiFiltering(filtering.ConjunctionOperator, optimized);
        }

        /// <summary>
        /// Seria i numer ZLA właściwie z serii i numeru składają się na całościowy numer ZLA (dokument KSI). 
        /// Kryterium jego filtrowania obsługuje więc specjalną logikę. Jeśli użytkownik przykładowo poda 20230123456, 
        /// to spróbujemy wyciąć seria "20" oraz numer "230123456".
        /// </summary>
        private ZusZlaKsiFilteringCondition[] TryGetSpecialConvertedFilteringColumns(FilteringCriteriaCDto filtering)
        {
            // Only the first series-and-number criterion is used; any later ones are dropped by
            // the generic conversion, since they have no mapped column.
            var criterium = filtering?.Criteria?.FirstOrDefault(s =>
                s.Criterium?.Criterium == Criterium.Criterium.SeriesNumberZla);

            if (criterium == null)
                return new ZusZlaKsiFilteringCondition[0];

            // Values longer than two characters split after the second: 20230123456 gives series
            // 20 and number 230123456. A value of two or fewer characters, such as 7, stays whole
            // as the series with a null number; a null value gives two nulls.
            var serie = criterium?.Value?.Length > 2 ? criterium?.Value?.Substring(0, 2) : criterium?.Value;
            var number = criterium?.Value?.Length > 2 ? criterium?.Value?.Substring(2) : null;

            // Both conditions reuse the single criterion's operator.
            return new[]
            {
                new ZusZlaKsiFilteringCondition(ZlaKsiColumn.SeriaZla, criterium.Operator, serie),
                new ZusZlaKsiFilteringCondition(ZlaKsiColumn.NumerZla, criterium.Operator, number)
            };
        }

        private ZusZlaKsiFilteringCondition Convert(FilteringCriteriumCDto criterium)
        {
            // A null criterium flows into the column lookup, which returns null, so the condition
            // is skipped.
            var column = Convert(criterium?.Criterium);
            if (column == null) return null;
            return new ZusZlaKsiFilteringCondition(column.Value, criterium.Operator, criterium.Value);
        }

        private ZusZlaKsiSorting Convert(SortingCriteriumCDto[] sorting)
        {
            // As with filtering, the two split sort conditions go ahead of all mapped ones,
            // whatever position the combined criterion held in the user's list.
            var optimized = TryGetSpecialConvertedSortingColumns(sorting)
                .Concat(sorting?.Select(c => Convert(c)).Where(c => c != null)
                             ?.ToArray() ?? new ZusZlaKsiSortingCondition[0]).ToArray();

            // Null sorting, or sorting whose criteria are all unmapped, yields null.
            if (optimized != null && !optimized.Any())
                return null;

            return new ZusZlaKsiSorting(optimized);
        }

        /// <summary>
        /// Seria i numer ZLA właściwie z serii i numeru składają się na całościowy numer ZLA (dokument KSI). 
        /// Kryterium jego sortowania obsługuje więc specjalną logikę. Jeśli użytkownik sortuje po kryterium 
        /// Serria I numer ZLA, to zastosujemy sortowanie najpierw po serii a potem po numerze ZLA.
        /// </summary>
        private ZusZlaKsiSortingCondition[] TryGetSpecialConvertedSortingColumns(SortingCriteriumCDto[] sorting)
        {
            var criterium =
                sorting?.FirstOrDefault(s => s.Criterium?.Criterium == Criterium.Criterium.SeriesNumberZla);

            if (criterium == null)
                return new ZusZlaKsiSortingCondition[0];

            return new[]
            {
                new ZusZlaKsiSortingCondition(ZlaKsiColumn.SeriaZla, criterium.Direction),
                new ZusZlaKsiSortingCondition(ZlaKsiColumn.NumerZla, criterium.Direction)
            };
        }

        private ZusZlaKsiSortingCondition Convert(SortingCriteriumCDto criterium)
        {
            if (criterium == null) return null;
            var column = Convert(criterium.Criterium);
            if (column == null) return null;
            return new ZusZlaKsiSortingCondition(column.Value, criterium.Direction);
        }

        /// <summary>
        /// Static and shared by every instance; SeriesNumberZla has no entry and reaches KSI only
        /// through the split helpers above.
        /// </summary>
        private static readonly Dictionary<Criterium.Criterium, ZlaKsiColumn> _mappings =
            new Dictionary<Criterium.Criterium, ZlaKsiColumn>
            {
                {Criterium.Criterium.CareeBirthday, ZlaKsiColumn.DataUrodzeniaKrewnego},
                {Criterium.Criterium.DaysInHospital, ZlaKsiColumn.LiczbaDniPobytuWSzpitalu},
                {Criterium.Criterium.FamilyName, ZlaKsiColumn.NazwiskoUbezpieczonego},
                {Criterium.Criterium.GivenName, ZlaKsiColumn.ImieUbezpieczonego},
                {Criterium.Criterium.Icd10Code, ZlaKsiColumn.KodICD10},
                {Criterium.Criterium.LeaveFrom, ZlaKsiColumn.NieobecnoscOdDnia},
                {Criterium.Criterium.LeaveTo, ZlaKsiColumn.NieobecnoscDoDnia},
                {Criterium.Criterium.PhysicianGivenName, ZlaKsiColumn.ImieLekarza},
                {Criterium.Criterium.PhysicianFamilyName, ZlaKsiColumn.NazwiskoLekarza},
                {Criterium.Criterium.PhysicianId, ZlaKsiColumn.IdentyfikatorLekarza},
                {Criterium.Criterium.IssueDate, ZlaKsiColumn.DataWystawienia},
                {Criterium.Criterium.Status, ZlaKsiColumn.Status},
                {Criterium.Criterium.PayerId, ZlaKsiColumn.IdentyfikatorPlatnika},
                {Criterium.Criterium.PayerIdType, ZlaKsiColumn.RodzajIdentyfikatoraPlatnika},
                {Criterium.Criterium.HospitalizedFrom, ZlaKsiColumn.PobytWSzpitaluOd},
                {Criterium.Criterium.HospitalizedTo, ZlaKsiColumn.PobytWSzpitaluDo},
                {Criterium.Criterium.Pesel, ZlaKsiColumn.Pesel},
                {Criterium.Criterium.RelativityCode, ZlaKsiColumn.KodZwiazku}
            };

        private ZlaKsiColumn? Convert(CriteriumCDto criterium)
        {
            // Returns null for a null criterium, a null inner value or any criterion missing from
            // _mappings; every caller treats null as "skip this entry".
            if (criterium == null || criterium.Criterium == null) return null;
            if (!_mappings.ContainsKey(criterium.Criterium)) return null;
            return _mappings[criterium.Criterium];
        }
    }
}
