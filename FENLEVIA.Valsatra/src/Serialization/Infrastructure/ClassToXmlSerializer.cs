/*
 * Serializes any object to an indented UTF-8 XML string with XmlSerializer. Callers choose one of
 * three namespace options: no namespaces at all, their own set, or the default set. The default
 * set uses the KED_ZLA schema as the default namespace, plus xsi. The constructor flag decides
 * whether the XML declaration is written.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace FENLEVIA.Valsatra.Serialization.Infrastructure
{

    public class ClassToXmlSerializer
    {
        private readonly bool _omitXmlDeclaration;

        public ClassToXmlSerializer(bool omitXmlDeclaration = false)
        {
            _omitXmlDeclaration = omitXmlDeclaration;
        }

        public string GetXmlStringWithoutNamespaces<TSerialized>(TSerialized input)
        {
            var ns = new XmlSerializerNamespaces();
            // Mapping an empty prefix to an empty namespace keeps XmlSerializer from adding its
            // own xsi and xsd declarations.
            ns.Add("", "");

            return GetXmlStringValue(input, ns);
        }

        public string GetXmlString<TSerialized>(TSerialized input, XmlSerializerNamespaces namespaces = null)
        {
            return GetXmlStringValue(input, namespaces);
        }

        private string GetXmlStringValue<TSerialized>(TSerialized input, XmlSerializerNamespaces namespaces = null)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(TSerialized));
            var xmlWriterSettings = new XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                NewLineHandling = NewLineHandling.None,
                Indent = true,
                IndentChars = "    ",
                OmitXmlDeclaration = _omitXmlDeclaration,
            };


            // StringWriter reports UTF-16 by default, and the XML declaration would repeat that.
            // This subclass makes it report UTF-8.
            using (StringWriter textWriter = new Utf8StringWriter())
            {
                using (var xmlWriter = XmlWriter.Create(textWriter, xmlWriterSettings))
                {
                    // Writes a declaration with standalone="no". When OmitXmlDeclaration is set,
                    // the writer leaves the declaration out.
                    xmlWriter.WriteStartDocument(false);
                    // A null namespaces argument falls back to the KED_ZLA defaults.
                    // GetXmlStringWithoutNamespaces passes a non-null empty set, so it never gets
                    // those defaults.
                    xmlSerializer.Serialize(xmlWriter, input, namespaces ?? GetDefaultNamespaces());
                }

                // The XmlWriter has already been disposed at this point, so all output is flushed
                // before the text is read.
                return textWriter.ToString();
            }
        }

        private XmlSerializerNamespaces GetDefaultNamespaces()
        {
            return new XmlSerializerNamespaces(new[]
            {
                new XmlQualifiedName(string.Empty, "http://www.zus.pl/2015/KED_ZLA_1"),
                new XmlQualifiedName("xsi", "http://www.w3.org/2001/XMLSchema-instance")
            });
        }
    }

    public class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding => Encoding.UTF8;
    }
}
