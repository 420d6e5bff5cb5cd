/*
 * Status table columns: document id and status.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum ZlaStatusColumn
    {
        DocumentId,
        Status
    }
}
