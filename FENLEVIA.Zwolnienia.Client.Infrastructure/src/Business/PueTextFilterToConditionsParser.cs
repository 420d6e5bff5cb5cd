/*
 * Builds an OR filter from a search text. An eleven-digit run at the start that passes PESEL
 * validation becomes an InsuredId equality condition. Each run of Latin or Polish letters becomes
 * an upper-cased FamilyName Like condition. Text yielding no condition gives null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Validation;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public class PueTextFilterToConditionsParser : IPueTextFilterToConditionsParser
    {
        /// <summary>
        /// The pattern is anchored with ^ and has no multiline option, so it matches at most once
        /// and only at the text start. For example, '12345678901x' yields '12345678901', while
        /// 'x12345678901' yields nothing.
        /// </summary>
        private Regex _peselRegex = new Regex("^\\d{11}");
        private Regex _textEntriesRegex = new Regex("([a-zA-ZąćęłńóśźżĄĆĘŁŃÓŚŹŻ])+");
        private PeselValidator _peselValidator = new PeselValidator();
        public ZusZlaPueFiltering Parse(string text)
        {
            if (text == null)
            {
                return null;
            }
            var pesels = _peselRegex.Matches(text).Cast<Match>().Where(m=>m.Success && _peselValidator.Validate(m.Value)).Select(m=> new ZusZlaPueFilteringCondition(ZlaPueColumn.InsuredId, FilterLogicalOperator.Equal, m.Value)).ToArray();
            // This query is lazy: it is enumerated once by Any and again when the conditions array
            // is built.
            var rest = _textEntriesRegex.Matches(text).Cast<Match>().SelectMany(m => YieldPossibilities(m.Value));
            // For example, '123 !!' matches neither pattern and gives null.
            if(!pesels.Any() && !rest.Any())
            {
                return null;
            }
            var conditions = pesels.Concat(rest).ToArray();
            return new ZusZlaPueFiltering(FilterLogicalConjuctionOperator.Or, conditions);
        }
        /// <summary>
        /// Yields one condition per letter run. Digits, spaces and punctuation split runs, so
        /// 'Kowalski-Nowak' gives two conditions.
        /// </summary>
        private IEnumerable<ZusZlaPueFilteringCondition> YieldPossibilities(string value)
        {
            yield return new ZusZlaPueFilteringCondition(ZlaPueColumn.FamilyName, FilterLogicalOperator.Like, value.ToUpper());
        }
    }
}
