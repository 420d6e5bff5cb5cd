/*
 * Builds the t_ZUSUZLA element for a KedUzla. The physician goes into section I, one section II
 * entry is made per leave listed for dismissal, and the cancellation goes into section III. Null
 * input is refused.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Documents;
using System;
using System.Linq;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZusUzlaSerializer
    {
        private readonly UZlaDataSerializer _uzlaDataSerializer;
        private readonly ZlaCancelationSerializer _cancelationDataSerializer;
        private readonly ZlaPhysicianSerializer _physicianSerializer;

        internal ZusUzlaSerializer()
        {
            _physicianSerializer = new ZlaPhysicianSerializer();
            _uzlaDataSerializer = new UZlaDataSerializer();
            _cancelationDataSerializer = new ZlaCancelationSerializer();
        }

        internal t_ZUSUZLA Serialize(KedUzla uzla)
        {
            if (uzla == null)
            {
                throw new ArgumentNullException(nameof(uzla));
            }
            // ZlaToDismiss must be non-null. Each key/value pair becomes one element of II, in
            // enumeration order, and an empty collection gives an empty array.
            return new t_ZUSUZLA
            {
                id_dokumentu = uzla.Id,
                I = _physicianSerializer.SerializeU(uzla.Physician),
                II = uzla.ZlaToDismiss.Select(zla => _uzlaDataSerializer.Serialize(zla.Key, zla.Value)).ToArray(),
                III = _cancelationDataSerializer.Serialize(uzla.Cancelation)
            };
        }
    }
}
