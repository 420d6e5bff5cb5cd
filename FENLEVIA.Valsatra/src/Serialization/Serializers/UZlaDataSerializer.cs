/*
 * Maps one document identifier to a numbered t_ZUSUZLA_II block: the index becomes the block id as
 * text, and the number and series go to p1 and p2.
 */
using System;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class UZlaDataSerializer
    {
        internal t_ZUSUZLA_II Serialize(int index, KedZlaIdentifier zla)
        {
            // A null identifier throws instead of producing an empty block.
            if (zla == null)
                throw new ArgumentNullException(nameof(zla));

            return new t_ZUSUZLA_II
            {
                id_bloku = index.ToString(),
                p1 = zla.Number,
                p2 = zla.Series,
            };
        }
    }
}
