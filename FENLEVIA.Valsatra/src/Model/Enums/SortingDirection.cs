/*
 * Sort directions; DESC aliases Descending, and Ascending is the default.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum SortingDirection
    {
        Ascending,
        Descending,
        DESC = Descending
    }
}
