/*
 * Marks a document as the original or a copy.
 */
namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public enum ZusZlaDocumentType
    {
        Original,
        Copy
    }
}
