/*
 * Pairs the identifier of an original document with that of its copy, and the derived type adds a
 * series number; all values are set once in the constructor.
 */
namespace FENLEVIA.Valsatra.Model.Documents
{
    public class CompoundDocumentId
    {
        public string OriginalId { get; }
        public string CopyId { get; }

        public CompoundDocumentId(string originalId, string copyId)
        {
            OriginalId = originalId;
            CopyId = copyId;
        }
    }

    public class CompoundDocumentIdWithSeriesNumber : CompoundDocumentId
    {
        public string SeriesNumber { get; }

        public CompoundDocumentIdWithSeriesNumber(string originalId, string copyId, string seriesNumber) : base(originalId, copyId)
        {
            SeriesNumber = seriesNumber;
        }
    }
}
