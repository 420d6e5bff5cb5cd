/*
 * Takes a ZlaIdDto and a DocumentKind and yields a string, the type UppXmlPreviewPackageQuery
 * accepts as input.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class UppQuery : ICqrsQuery<string>
    {
        public ZlaIdDto Id { get; }

        public DocumentKind Kind { get; }

        public UppQuery(ZlaIdDto id, DocumentKind kind)
        {
            Id = id;
            Kind = kind;
        }
    }
}
