/*
 * Takes a UPP string already carried by the query and pairs it with its HTML rendering, with no
 * session or network call.
 */
using FENLEVIA.Valsatra.Xslt;
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    /// <summary>
    /// The UPP receipt's XML together with its HTML form.
    /// </summary>
    public class UppXmlPreviewPackageQueryExecutor : GenericQueryExecutor<UppXmlPreviewPackageQuery, XmlPreviewPackageDto>
    {
        public UppXmlPreviewPackageQueryExecutor(UppXmlPreviewPackageQuery query)
            : base(query)
        {
        }

        protected override XmlPreviewPackageDto OnExecuting(UppXmlPreviewPackageQuery query)
        {
            // The input string is returned unchanged as the XML half, so the package holds exactly
            // what was transformed.
            return new XmlPreviewPackageDto(query.Upp, new UppToHtmlTransformer().TransformUpp(query.Upp));
        }
    }
}
