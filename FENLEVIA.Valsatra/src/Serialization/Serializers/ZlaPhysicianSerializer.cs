/*
 * Maps a physician to and from two proxy shapes, t_DLZLA and t_ZUSUZLA_I, that use the same
 * mapping: p1 holds Npwz, p2 the given name and p3 the family name. Serializing a null physician
 * gives null.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZlaPhysicianSerializer
    {
        internal t_DLZLA Serialize(KedPhysician physician)
        {
            if (physician == null) { return null; }
            return new t_DLZLA
            {
                p1 = physician.Npwz,
                p2 = physician.GivenName,
                p3 = physician.FamilyName
            };
        }

        internal t_ZUSUZLA_I SerializeU(KedPhysician physician)
        {
            if (physician == null) { return null; }
            return new t_ZUSUZLA_I
            {
                p1 = physician.Npwz,
                p2 = physician.GivenName,
                p3 = physician.FamilyName
            };
        }

        /// <summary>
        /// The element must be non-null because its fields are read without a check.
        /// </summary>
        internal KedPhysician Deserialize(t_DLZLA z)
        {
            return new KedPhysician(
                    z.p1,
                    z.p2,
                    z.p3
                );
        }
        /// <summary>
        /// Like Deserialize, this needs a non-null element.
        /// </summary>
        internal KedPhysician DeserializeU(t_ZUSUZLA_I z)
        {
            return new KedPhysician(
                    z.p1,
                    z.p2,
                    z.p3
                );
        }
    }
}
