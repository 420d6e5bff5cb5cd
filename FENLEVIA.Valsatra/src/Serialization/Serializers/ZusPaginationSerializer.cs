/*
 * Converts paging settings to and from the generated record-range type, passing null through
 * unchanged.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Common;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZusPaginationSerializer
    {
        internal docTypeRef_Stronicowanie Serialize(ZusPagination pagination)
        {
            if (pagination == null) { return null; }
            return new docTypeRef_Stronicowanie
            {
                LiczbaRekordow = pagination.RecordsCount,
                RekordyOd = pagination.RecordsFrom
            };
        }

        internal ZusPagination Deserialize(docTypeRef_Stronicowanie pagination)
        {
            if (pagination == null) { return null; }
            // The constructor takes the starting record first and the count second, which is the
            // reverse of the order the properties appear in Serialize.
            return new ZusPagination(
                pagination.RekordyOd,
                pagination.LiczbaRekordow);
        }
    }
}
