/*
 * Holds an ordered list of ZLA KSI column and direction pairs and offers a default order by issue
 * date.
 */
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Model.Common
{
    /// <summary>
    /// Sortowanie zapytania o ZLA KSI
    /// </summary>
    public class ZusZlaKsiSorting
    {
        /// <summary>
        /// Warunki sortowania
        /// </summary>
        public ZusZlaKsiSortingCondition[] Conditions { get; private set; }

        /// <summary>
        /// Conditions keep the order passed; with none, the array is empty.
        /// </summary>
        public ZusZlaKsiSorting(params ZusZlaKsiSortingCondition[] conditions)
        {
            this.Conditions = conditions;
        }

        /// <summary>
        /// Each read builds a new instance, so callers never share one default object; the default
        /// sorts by IssueDate in descending order.
        /// </summary>
        public static ZusZlaKsiSorting Default => new ZusZlaKsiSorting(new ZusZlaKsiSortingCondition(ZlaKsiColumn.IssueDate, SortingDirection.Descending));
    }

    public class ZusZlaKsiSortingCondition
    {
        /// <summary>
        /// Kolumna sortowania
        /// </summary>
        public ZlaKsiColumn Column { get; private set; }

        /// <summary>
        /// Kierunek sortowania
        /// </summary>
        public SortingDirection Direction { get; private set; }

        public ZusZlaKsiSortingCondition(ZlaKsiColumn column, SortingDirection direction)
        {
            this.Column = column;
            this.Direction = direction;
        }
    }
}
