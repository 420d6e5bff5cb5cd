/*
 * Relativity degrees: child, family, or other.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum RelativityDegree
    {
        Child,
        Family,
        Other
    }
}
