/*
 * Insurance provider kinds: Zus, Krus, other in Poland, or abroad.
 */
namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public enum InsuranceProvider
    {
        Zus,
        Krus,
        OtherInPoland,
        OtherAbroad
    }
}
