/*
 * Converts payer identification between KedPayer and t_DPZLA; the identifier kind is optional and
 * is guarded by p1Specified.
 */
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZlaPayerSerializer
    {
        internal t_DPZLA Serialize(KedPayer payer)
        {
            // A null payer gives an empty t_DPZLA, while Deserialize maps null back to null.
            if (payer == null)
                return new t_DPZLA();

            // Without a kind, p1 holds 0 and is marked unspecified, so reading it back yields a
            // null kind rather than the 0 value.
            return new t_DPZLA
            {
                p1Specified = payer.PayerId.Kind != null,
                p1 = payer.PayerId.Kind?.ToValsatraApi() ?? 0,
                p2 = payer.PayerId.IdentifierValue,
            };
        }

        internal KedPayer Deserialize(t_DPZLA v)
        {
            if (v == null)
                return null;

            return v.p1Specified
                ? new KedPayer(
                    v.p1.ToLocalApi(),
                    v.p2)
                : new KedPayer(
                    null,
                    v.p2);
        }
    }
}
