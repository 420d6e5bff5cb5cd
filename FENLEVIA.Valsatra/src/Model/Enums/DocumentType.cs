/*
 * Document types, with Unknown as the zero default value.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum DocumentType
    {
        Unknown,
        NotFound,
        Zla,
        AZla,
        UZla
    }
}
