/*
 * Copies a statistical disease code with its name and description from the proxy.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model
{
    public class ZusStatisticalDiseaseCodeDto
    {
        public string Code { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }

        public ZusStatisticalDiseaseCodeDto(docTypeRef_NumerStatystycznyChoroby x)
        {
            Code = x.StatystycznyKodChoroby;
            Name = x.Nazwa;
            Description = x.Opis;
        }

        /// <summary>
        /// Returns only the code, so the name and description never appear in the text.
        /// </summary>
        public override string ToString()
        {
            return Code;
        }
    }
}
