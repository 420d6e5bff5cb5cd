/*
 * Copies a cancellation reason's code, name and description from the proxy.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;

namespace FENLEVIA.Valsatra.Model
{
    public class ZusCancellationReasonDto
    {
        public string Code { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        /// <summary>
        /// Puts the code in parentheses before the name, so code "A" and name "X" give "(A) X".
        /// </summary>
        public string Display => $"({Code}) {Name}";

        public ZusCancellationReasonDto(docTypeRef_Przyczyny x)
        {
            Code = x.Kod;
            Name = x.Nazwa;
            Description = x.Opis;
        }
    }
}
