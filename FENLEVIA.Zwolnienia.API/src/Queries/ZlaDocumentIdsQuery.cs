/*
 * Asks for Count string ids; a zero or negative count is stored without any check.
 */
namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class ZlaDocumentIdsQuery : ICqrsQuery<string[]>
    {
        public ZlaDocumentIdsQuery(int count)
        {
            Count = count;
        }

        public int Count { get; }
    }
}
