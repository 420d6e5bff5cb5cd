/*
 * Wraps a string, such as the one UppQuery returns, to get an XmlPreviewPackageDto result.
 */
using FENLEVIA.Zwolnienia.API.Model;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class UppXmlPreviewPackageQuery : ICqrsQuery<XmlPreviewPackageDto>
    {
        public string Upp { get; }

        public UppXmlPreviewPackageQuery(string upp)
        {
            Upp = upp;
        }
    }
}
