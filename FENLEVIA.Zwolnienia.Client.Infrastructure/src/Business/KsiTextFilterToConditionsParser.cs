/*
 * Turns free search text into an Or-joined KSI filter: a valid 11-digit number at the start
 * becomes a Pesel equals condition, and each run of letters becomes an upper-cased Doctor
 * starts-with condition.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Validation;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public class KsiTextFilterToConditionsParser : IKsiTextFilterToConditionsParser
	{
        /// <summary>
        /// With ^ and no Multiline option it matches only at the start of the text, once at most:
        /// "123456789012 abc" gives "12345678901".
        /// </summary>
        private Regex _peselRegex = new Regex(@"^\d{11}");
        private Regex _textEntriesRegex = new Regex(@"([a-zA-ZąćęłńóśźżĄĆĘŁŃÓŚŹŻ])+");

        private PeselValidator _peselValidator = new PeselValidator();

        public ZusZlaKsiFiltering Parse(string text)
        {
            if (text == null)
            {
                return null;
            }

            var pesels = _peselRegex.Matches(text).Cast<Match>().Where(m => m.Success && _peselValidator.Validate(m.Value))
                .Select(m => new ZusZlaKsiFilteringCondition(ZlaKsiColumn.Pesel, FilterLogicalOperator.Equals, m.Value)).ToArray();

            var texts = _textEntriesRegex.Matches(text).Cast<Match>().SelectMany(m => YieldPossibilities(m.Value));

            // Text with no valid leading number and no letters, including empty text, gives null
            // instead of a filter with no conditions.
            if (!pesels.Any() && !texts.Any())
            {
                return null;
            }

            var conditions = pesels.Concat(texts).ToArray();

            return new ZusZlaKsiFiltering(FilterLogicalConjuctionOperator.Or, conditions);
        }

        private IEnumerable<ZusZlaKsiFilteringCondition> YieldPossibilities(string value)
        {
            yield return new ZusZlaKsiFilteringCondition(ZlaKsiColumn.Doctor, FilterLogicalOperator.StartsWith, value.ToUpper());
        }
    }
}
