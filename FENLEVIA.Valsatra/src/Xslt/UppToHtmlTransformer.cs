/*
 * Turns a confirmation XML string into HTML with the upo.xslt stylesheet embedded in the assembly,
 * which is loaded and compiled again on each call.
 */
using FENLEVIA.Common.Reflection;

namespace FENLEVIA.Valsatra.Xslt
{
    public class UppToHtmlTransformer
    {
        public string TransformUpp(string upp)
        {
            var transformContent = ResourceHelper.GetEmbededResource("FENLEVIA.Valsatra.Resources.upo.xslt");
            var transform = new XsltTransformer(transformContent);
            return transform.Transform(upp);
        }
    }
}
