/*
 * Document kinds; Zla and Anulowanie are aliases sharing the values of ZLA and AZLA.
 */
namespace FENLEVIA.Valsatra.Model.Enums
{
    public enum DocumentKind
    {
        ZLA,
        ZLA_Copy,
        AZLA,
        UZLA,
        Zla = ZLA,
        Anulowanie = AZLA
    }
}
