/*
 * Describes a disease-list ordering as an array of column and direction pairs, kept in the order
 * the caller passes them.
 */
using FENLEVIA.Valsatra.Model.Enums;


namespace FENLEVIA.Valsatra.Model.Common
{
    public class ZusDiseaseSorting
    {
        /// <summary>
        /// Warunki sortowania
        /// </summary>
        public ZusDiseaseSortingCondition[] Conditions { get; private set; }

        /// <summary>
        /// Calling with no arguments gives an empty array; an explicit null leaves Conditions null.
        /// </summary>
        public ZusDiseaseSorting(params ZusDiseaseSortingCondition[] conditions)
        {
            this.Conditions = conditions;
        }
    }

    public class ZusDiseaseSortingCondition
    {
        /// <summary>
        /// Kolumna sortowania
        /// </summary>
        public DiseaseColumn Column { get; private set; }

        /// <summary>
        /// Kierunek sortowania
        /// </summary>
        public SortingDirection Direction { get; private set; }

        /// <summary>
        /// No check rejects the same column listed twice.
        /// </summary>
        public ZusDiseaseSortingCondition(DiseaseColumn column, SortingDirection direction)
        {
            this.Column = column;
            this.Direction = direction;
        }
    }
}
