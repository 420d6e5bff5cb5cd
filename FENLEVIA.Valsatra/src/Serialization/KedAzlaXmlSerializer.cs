/*
 * Converts a KedAzla document to and from the XML text of a KED envelope. On output,
 * ZusAzlaSerializer maps the document, which becomes the only item of a t_KED_ZLA next to the
 * fixed program header, and ClassToXmlSerializer writes it as text. On input, the envelope is
 * parsed and its first t_AZLA item is mapped back into the model.
 */
using System.Linq;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Serialization.Infrastructure;
using FENLEVIA.Valsatra.Serialization.Serializers;

namespace FENLEVIA.Valsatra.Serialization
{
    public class KedAzlaXmlSerializer
    {
        private readonly KeduHeaderProvider _headerProvider;
        private readonly ZusAzlaSerializer _azlaSerializer;

        public KedAzlaXmlSerializer()
        {
            _headerProvider = new KeduHeaderProvider();
            _azlaSerializer = new ZusAzlaSerializer();
        }

        public string ToXmlString(KedAzla zla)
        {
            var zlaToSend = _azlaSerializer.Serialize(zla);

            var wholeObject = new t_KED_ZLA
            {
                naglowekKEDU = _headerProvider.Get(),
                Items = new[] { zlaToSend },
            };

            var convert = new ClassToXmlSerializer(false);
            return convert.GetXmlString(wholeObject);
        }

        public KedAzla FromXmlString(string content)
        {
            var convert = new ClassFromXmlSerializer();
            var kedZla = convert.GetEntity<t_KED_ZLA>(content);
            return FromXmlMapping(kedZla);
        }

        private KedAzla FromXmlMapping(t_KED_ZLA kedZla)
        {
            // First throws when the envelope holds no t_AZLA item; other item types, and any later
            // t_AZLA items, are ignored.
            var zla = kedZla.Items.OfType<t_AZLA>().First();
            if (zla == null)
                throw new System.InvalidCastException("Invalid data type");

            return _azlaSerializer.Deserialize(zla);
        }
    }
}
