/*
 * Lists ZLA status column and direction pairs that define the order of results, kept in the
 * sequence given.
 */
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Model.Common
{
    public class ZusZlaStatusSorting
    {
        /// <summary>
        /// Warunki sortowania
        /// </summary>
        public ZusZlaStatusSortingCondition[] Conditions { get; private set; }

        /// <summary>
        /// With no arguments the array is empty; an explicit null is stored as null.
        /// </summary>
        public ZusZlaStatusSorting(params ZusZlaStatusSortingCondition[] conditions)
        {
            this.Conditions = conditions;
        }
    }

    public class ZusZlaStatusSortingCondition
    {
        /// <summary>
        /// Kolumna sortowania
        /// </summary>
        public ZlaStatusColumn Column { get; private set; }

        /// <summary>
        /// Kierunek sortowania
        /// </summary>
        public SortingDirection Direction { get; private set; }

        /// <summary>
        /// Nothing rejects the same column listed twice.
        /// </summary>
        public ZusZlaStatusSortingCondition(ZlaStatusColumn column, SortingDirection direction)
        {
            this.Column = column;
            this.Direction = direction;
        }
    }
}
