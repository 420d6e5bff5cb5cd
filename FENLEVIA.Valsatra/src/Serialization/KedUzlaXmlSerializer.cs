/*
 * Writes a KedUzla document as KED envelope XML. ZusUzlaSerializer maps the document, the result
 * becomes the only item of a t_KED_ZLA beside the fixed program header, and ClassToXmlSerializer
 * produces the text; this class has no reading direction.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Serialization.Infrastructure;
using FENLEVIA.Valsatra.Serialization.Serializers;

namespace FENLEVIA.Valsatra.Serialization
{
    public class KedUzlaXmlSerializer
    {
        private readonly KeduHeaderProvider _headerProvider;
        private readonly ZusUzlaSerializer _uzlaSerializer;

        public KedUzlaXmlSerializer()
        {
            _headerProvider = new KeduHeaderProvider();
            _uzlaSerializer = new ZusUzlaSerializer();
        }

        public string ToXmlString(KedUzla zla)
        {
            var zlaToSend = _uzlaSerializer.Serialize(zla);

            var wholeObject = new t_KED_ZLA
            {
                naglowekKEDU = _headerProvider.Get(),
                Items = new[] { zlaToSend },
            };

            var convert = new ClassToXmlSerializer(false);
            return convert.GetXmlString(wholeObject);
        }

        /// <summary>
        /// Builds the same XML as ToXmlString first and only then wraps it, so both outputs always
        /// describe the same envelope.
        /// </summary>
        public string ToCDataXmlString(KedUzla input)
        {
            var rawResult = ToXmlString(input);
            var wrapAdapter = new CDataWrapper();
            return wrapAdapter.ToCDataXmlString(rawResult);
        }
    }
}
