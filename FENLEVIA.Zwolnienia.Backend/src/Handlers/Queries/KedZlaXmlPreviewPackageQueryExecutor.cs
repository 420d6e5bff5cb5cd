/*
 * Serializes the ZLA from the query to XML, renders that XML to HTML and returns both together as
 * one preview package. It needs no insurer session.
 */
using FENLEVIA.Valsatra.Serialization;
using FENLEVIA.Valsatra.Xslt;
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Queries;
using FENLEVIA.Zwolnienia.Backend.Infrastructure;

namespace FENLEVIA.Zwolnienia.Backend.Handlers.Queries
{
    /// <summary>
    /// The ZLA's XML together with its HTML form.
    /// </summary>
    public class KedZlaXmlPreviewPackageQueryExecutor : GenericQueryExecutor<KedZlaXmlPreviewPackageQuery, XmlPreviewPackageDto>
    {
        public KedZlaXmlPreviewPackageQueryExecutor(KedZlaXmlPreviewPackageQuery query)
            : base(query)
        {
        }

        protected override XmlPreviewPackageDto OnExecuting(KedZlaXmlPreviewPackageQuery query)
        {
            // The XML is produced once and reused for the HTML, so the rendered form always
            // matches the text returned beside it.
            string xml = new KedZlaXmlSerializer().ToXmlString(query.Zla);

            return new XmlPreviewPackageDto(xml, new ValsatraXmlToHtmlTransformer().TransformZla(xml));
        }
    }
}
