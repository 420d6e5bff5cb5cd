/*
 * Builds an XML preview package either from a KedZla document or from a UPP string, each overload
 * sending its own query through the query gateway.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Zwolnienia.API.Cqrs;
using FENLEVIA.Zwolnienia.API.Model;
using FENLEVIA.Zwolnienia.API.Queries;

namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers
{
    public class XmlPreviewProvider : IXmlPreviewProvider
    {
        private readonly IQueryGateway _queryGateway;

        public XmlPreviewProvider(IQueryGateway queryGateway)
        {
            _queryGateway = queryGateway;
        }

        public XmlPreviewPackageDto Get(KedZla zla)
        {
            return _queryGateway.Get<KedZlaXmlPreviewPackageQuery, XmlPreviewPackageDto>(new KedZlaXmlPreviewPackageQuery(zla));
        }

        /// <summary>
        /// Overload resolution picks this one for a string argument; a bare null literal would be
        /// ambiguous between the two overloads.
        /// </summary>
        public XmlPreviewPackageDto Get(string upp)
        {
            return _queryGateway.Get<UppXmlPreviewPackageQuery, XmlPreviewPackageDto>(new UppXmlPreviewPackageQuery(upp));
        }
    }
}
