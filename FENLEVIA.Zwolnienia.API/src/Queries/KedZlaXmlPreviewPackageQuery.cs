/*
 * Takes a KedZla and yields an XmlPreviewPackageDto; UppXmlPreviewPackageQuery produces the same
 * type from a string instead.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class KedZlaXmlPreviewPackageQuery : ICqrsQuery<XmlPreviewPackageDto>
    {
        public KedZla Zla { get;  }

        public KedZlaXmlPreviewPackageQuery(KedZla zla)
        {
            Zla = zla;
        }
    }
}
