/*
 * Copies a relationship-degree code and its description from the proxy.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model
{
    public class ZusRelativityDegreeCodeDto
    {
        public string Code { get; private set; }
        public string Description { get; private set; }

        public ZusRelativityDegreeCodeDto(docTypeRef_KodPokrewienstwa x)
        {
            Code = x.Kod;
            Description = x.Opis;
        }
    }
}
