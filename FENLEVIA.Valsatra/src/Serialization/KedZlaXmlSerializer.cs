/*
 * Converts a KedZla document to and from KED envelope XML. ZusZlaSerializer maps the document,
 * which is placed as the single item of a t_KED_ZLA with the program header and written by
 * ClassToXmlSerializer. Reading parses the envelope and maps its first t_ZLA item back into the
 * model.
 */
using System.Linq;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Serialization.Infrastructure;
using FENLEVIA.Valsatra.Serialization.Serializers;

namespace FENLEVIA.Valsatra.Serialization
{
    public class KedZlaXmlSerializer
    {
        private readonly KeduHeaderProvider _headerProvider;
        private readonly ZusZlaSerializer _zlaSerializer;

        public KedZlaXmlSerializer()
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
            // First throws when no t_ZLA item exists; any other items, and later t_ZLA items, are
            // skipped.
            var zla = kedZla.Items.OfType<t_ZLA>().First();
            if (zla == null)
                throw new System.InvalidCastException("Invalid data type");

            return _zlaSerializer.Deserialize(zla);
        }
    }
}
