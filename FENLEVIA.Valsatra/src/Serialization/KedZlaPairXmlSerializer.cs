/*
 * Converts a KedZla document to and from the XML text of a KED envelope. On output,
 * ZusZlaSerializer maps the document, which becomes the only item of a t_KED_ZLA next to the fixed
 * program header, and ClassToXmlSerializer writes the text. On input, the envelope is parsed and
 * its first t_ZLA item is mapped back.
 */
using System.Linq;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Serialization.Infrastructure;
using FENLEVIA.Valsatra.Serialization.Serializers;

namespace FENLEVIA.Valsatra.Serialization
{
    public class KedZlaPairXmlSerializer
    {
        private readonly KeduHeaderProvider _headerProvider;
        private readonly ZusZlaSerializer _zlaSerializer;

        public KedZlaPairXmlSerializer()
        {
            _headerProvider = new KeduHeaderProvider();
            _zlaSerializer = new ZusZlaSerializer();
        }

        public string ToXmlString(KedZla zla)
        {
            var zlaToSend = _zlaSerializer.Serialize(zla);

            var wholeObject = new t_KED_ZLA
            {
                naglowekKEDU = _headerProvider.Get(),
                Items = new[] { zlaToSend },
            };

            var convert = new ClassToXmlSerializer(false);
            return convert.GetXmlString(wholeObject);
        }

        public KedZla FromXmlString(string content)
        {
            var convert = new ClassFromXmlSerializer();
            var kedZla = convert.GetEntity<t_KED_ZLA>(content);
            return FromXmlMapping(kedZla);
        }

        private KedZla FromXmlMapping(t_KED_ZLA kedZla)
        {
            // First throws when the envelope holds no t_ZLA item; items of other types and any
            // later t_ZLA items are ignored.
            var zla = kedZla.Items.OfType<t_ZLA>().First();
            if (zla == null)
                throw new System.InvalidCastException("Invalid data type");

            return _zlaSerializer.Deserialize(zla);
        }
    }
}
