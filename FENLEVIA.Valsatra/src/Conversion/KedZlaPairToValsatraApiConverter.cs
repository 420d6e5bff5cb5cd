/*
 * Converts between a local KedZlaPair and the API pair type in both directions. Outbound, each
 * side is serialised through KedZlaToValsatraApiConverter under a reference number derived from
 * the pair's. Inbound, the KEDU content of each side is parsed back with KedZlaXmlSerializer. A
 * null pair yields null either way.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Serialization;

namespace FENLEVIA.Valsatra.Conversion
{
    public class KedZlaPairToValsatraApiConverter
    {
        readonly KedZlaXmlSerializer _zlaSerializer = new KedZlaXmlSerializer();

        readonly KedZlaToValsatraApiConverter _zlaConverter = new KedZlaToValsatraApiConverter();

        public docTypeRef_ParaDokumentowZla Convert(KedZlaPair pair, string nrRef)
        {
            if (pair == null)
            {
                return null;
            }

            // The original and the copy get the pair's reference number with a fixed suffix, so
            // nrRef "R1" gives "R1.O" and "R1.C".
            var result = new docTypeRef_ParaDokumentowZla
            {
                NrRef = nrRef,
                Oryginal = _zlaConverter.Convert(pair.Original, nrRef + ".O"),
                Kopia = _zlaConverter.Convert(pair.Copy, nrRef + ".C")
            };

            return result;
        }

        public KedZlaPair Convert(docTypeRef_ParaDokumentowZla pair)
        {
            if (pair == null)
            {
                return null;
            }

            // A missing side or a missing KEDU node gives null content, which is handed to the
            // serializer unchanged.
            var original = _zlaSerializer.FromXmlString(pair.Oryginal?.KEDU?.KeduContent);
            var copy = _zlaSerializer.FromXmlString(pair.Kopia?.KEDU?.KeduContent);

            return new KedZlaPair(original, copy);
        }
    }
}
