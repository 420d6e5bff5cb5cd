/*
 * Contract building an XmlPreviewPackageDto either from a KedZla document or from an upp string.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public interface IXmlPreviewProvider
    {
        XmlPreviewPackageDto Get(KedZla zla);
        XmlPreviewPackageDto Get(string upp);
    }
}
