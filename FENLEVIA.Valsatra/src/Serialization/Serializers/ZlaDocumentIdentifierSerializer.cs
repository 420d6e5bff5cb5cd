/*
 * Converts ZLA document identifiers between the model and the t_DDZLA and t_NZla types. Serialize
 * writes the series and number through SerializeId and adds the document type. A bare t_NZla
 * carries no type, so DeserializeId always yields an Original identifier.
 */
using System;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZlaDocumentIdentifierSerializer
    {
        internal t_DDZLA Serialize(Model.Documents.DocumentEntities.KedZlaIdentifier identifier)
        {
            // A null identifier gives an empty t_DDZLA rather than null; SerializeId treats null
            // the same way with an empty t_NZla.
            if (identifier == null)
                return new t_DDZLA();

            return new t_DDZLA
            {
                p1 = SerializeId(identifier),
                p2 = identifier.Type.ToValsatraApi(),
            };
        }

        internal t_NZla SerializeId(Model.Documents.DocumentEntities.KedZlaIdentifier identifier)
        {
            if (identifier == null)
                return new t_NZla();

            return new t_NZla
            {
                p1 = identifier.Series,
                p2 = identifier.Number,
            };
        }

        internal Model.Documents.DocumentEntities.KedZlaIdentifier Deserialize(t_DDZLA i)
        {
            if (i == null)
                return null;

            // A missing p1 leaves both series and number null. The constructor takes the series
            // first, matching p1 of t_NZla as written by SerializeId.
            return new Model.Documents.DocumentEntities.KedZlaIdentifier(
                i.p1?.p1,
                i.p1?.p2,
                i.p2.ToLocalApi());
        }

        internal Model.Documents.DocumentEntities.KedZlaIdentifier DeserializeId(t_NZla i)
        {
            if (i == null)
                return null;

            return new Model.Documents.DocumentEntities.KedZlaIdentifier(
                i.p1,
                i.p2,
                Model.Documents.DocumentEntities.ZusZlaDocumentType.Original);
        }
    }
}
