/*
 * Pairs a payer identifier string with its kind; the kind is nullable, so an identifier can be
 * carried when its type is unknown.
 */
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Model
{
    public class ZlaPayerIdDto
    {
        public string Id { get; private set; }
        public PayerIdentifierKind? IdType { get; private set; }

        public ZlaPayerIdDto(string id, PayerIdentifierKind? idType)
        {
            Id = id;
            IdType = idType;
        }
    }
}
