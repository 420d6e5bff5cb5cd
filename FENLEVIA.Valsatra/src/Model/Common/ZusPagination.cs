using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Model.Common
{
    /// <summary>
    /// Paging window. The values are stored unchecked, so zero or negative values pass through
    /// unchanged.
    /// </summary>
    public class ZusPagination
    {
        /// <summary>
        /// Indeks-1, od którego rekordu mają zostać zwrócone wyniki
        /// </summary>
        public long RecordsFrom { get; private set; }

        /// <summary>
        /// Liczba rekordów
        /// </summary>
        public long RecordsCount { get; private set; }
       

        /// <summary>
        /// Example: (1, 20) asks for 20 records starting from the first one.
        /// </summary>
        public ZusPagination(long recordsFrom, long recordsCount)
        {
            this.RecordsFrom = recordsFrom;
            this.RecordsCount = recordsCount;
        }
    }
}
