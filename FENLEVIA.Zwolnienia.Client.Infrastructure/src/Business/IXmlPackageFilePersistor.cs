/*
 * Contract saving an XmlPreviewPackageDto, the type that IXmlPreviewProvider builds.
 */
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business
{
    public interface IXmlPackageFilePersistor
    {
        void Save(XmlPreviewPackageDto dto);
    }
}
