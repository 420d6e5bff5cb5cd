/*
 * Parses free search text into filter criteria: an 11-digit PESEL at the very start of the text,
 * if it passes PeselValidator, and one family-name criterion per run of letters. For example
 * "12345678901 Nowak-Kowalska" gives, if the number validates, one PESEL Equals criterion followed
 * by Contains criteria for NOWAK and KOWALSKA. Blank text, or text yielding none of these, returns
 * null.
 */
namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.Finder
{
    using AdvancedCriteria;
    using Criterium;
    using Infrastructure.Validation;
    using FENLEVIA.Valsatra.Model.Enums;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;


    public class BaseFilteringConditionExtractor
    {
        public FilteringCriteriumCDto[] Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            var peselMatches = _peselRegex
                .Matches(text)
                .Cast<Match>()
                .Where(m => m.Success && _peselValidator.Validate(m.Value))
                .Select(m => new FilteringCriteriumCDto(CriteriumCDto.Pesel, FilterLogicalOperator.Equals, m.Value))
                .ToArray();

            // Lazy: the regex runs again for each enumeration, once in Any and once in Concat.
            var matches =
                _textEntriesRegex
                    .Matches(text)
                    .Cast<Match>()
                    .SelectMany(m => YieldPossibilities(m.Value));

            if (!peselMatches.Any() && !matches.Any())
            {
                return null;
            }

            return peselMatches.Concat(matches).ToArray();
        }

        private IEnumerable<FilteringCriteriumCDto> YieldPossibilities(string value)
        {
            // Upper-casing the value gives one case for every family-name search.
            yield return new FilteringCriteriumCDto(CriteriumCDto.FamilyName, FilterLogicalOperator.Contains, value.ToUpper());
        }

        /// <summary>
        /// Anchored with ^, so at most one match, and only digits at the start of the text count.
        /// </summary>
        private Regex _peselRegex = new Regex("^\\d{11}");
        /// <summary>
        /// Covers ASCII and Polish letters; digits, spaces and hyphens split the text into separate
        /// runs.
        /// </summary>
        private Regex _textEntriesRegex = new Regex("([a-zA-ZąćęłńóśźżĄĆĘŁŃÓŚŹŻ])+");
        private PeselValidator _peselValidator = new PeselValidator();
    }
}
