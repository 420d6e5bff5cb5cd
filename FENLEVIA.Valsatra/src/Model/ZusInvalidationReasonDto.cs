/*
 * Copies an invalidation reason's code, name and description from the proxy; unlike the
 * cancellation reason, it has no display text.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model
{
    public class ZusInvalidationReasonDto
    {
        public string Code { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }

        public ZusInvalidationReasonDto(docTypeRef_Przyczyny x)
        {
            Code = x.Kod;
            Name = x.Nazwa;
            Description = x.Opis;
        }
    }
}
