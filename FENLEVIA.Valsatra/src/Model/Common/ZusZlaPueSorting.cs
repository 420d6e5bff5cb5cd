using FENLEVIA.Valsatra.Model.Enums;


namespace FENLEVIA.Valsatra.Model.Common
{
    /// <summary>
    /// Sortowanie zapytania o ZLA PUE
    /// </summary>
    public class ZusZlaPueSorting
    {
        /// <summary>
        /// Warunki sortowania
        /// </summary>
        public ZusZlaPueSortingCondition[] Conditions { get; private set; }

        /// <summary>
        /// Array order defines sort priority. The params array is stored without a copy.
        /// </summary>
        public ZusZlaPueSorting(params ZusZlaPueSortingCondition[] conditions)
        {
            this.Conditions = conditions;
        }
    }

    /// <summary>
    /// A single ZLA PUE sort key pairing a column with a direction.
    /// </summary>
    public class ZusZlaPueSortingCondition
    {
        /// <summary>
        /// Kolumna sortowania
        /// </summary>
        public ZlaPueColumn Column { get; private set; }

        /// <summary>
        /// Kierunek sortowania
        /// </summary>
        public SortingDirection Direction { get; private set; }

        public ZusZlaPueSortingCondition(ZlaPueColumn column, SortingDirection direction)
        {
            this.Column = column;
            this.Direction = direction;
        }
    }
}
