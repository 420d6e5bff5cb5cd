/*
 * Leave codes A through E, declared in that order.
 */
namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public enum LeaveCode
    {
        A,
        B,
        C,
        D,
        E
    }
}
