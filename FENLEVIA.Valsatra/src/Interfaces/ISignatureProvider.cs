/*
 * Signs an XML string, returning the signed result as a string.
 */
namespace FENLEVIA.Valsatra.Interfaces
{
    public interface ISignatureProvider
    {
        string Sign(string xmlToSign);
    }
}
