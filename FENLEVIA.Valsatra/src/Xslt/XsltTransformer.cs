/*
 * Compiles an XSLT stylesheet once in the constructor and applies it to any number of XML strings,
 * returning the output as text.
 */
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace FENLEVIA.Valsatra.Xslt
{
    public class XsltTransformer
    {
        private readonly XslCompiledTransform _xslTransform;

        public XsltTransformer(string xsl)
        {
            _xslTransform = new XslCompiledTransform();
            
            using (var loader = new StringReader(xsl))
            using (var transformReader = XmlReader.Create(loader))
            {
                // Compiling here makes an invalid stylesheet fail at construction instead of on
                // the first Transform.
                _xslTransform.Load(transformReader);
            }
        }

        public string Transform(string xml)
        {
            string transformed;
            using (var strwtr = new StringWriter())
            using (var sr = new StringReader(xml))
            using (var xmlreader = XmlReader.Create(sr))
            {
                // No argument list is passed, so stylesheet parameters keep their default values.
                _xslTransform.Transform(xmlreader,
                    null,
                    strwtr);
                transformed = strwtr.ToString();
            }

            return transformed;
        }
    }
}
