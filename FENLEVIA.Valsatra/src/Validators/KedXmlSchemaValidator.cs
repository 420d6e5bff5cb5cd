/*
 * Checks an XML string against two XSD files read from relative paths, one for XML digital
 * signatures and one for the document format, and returns every validation message as an array.
 * One message list is kept per instance. It is cleared at the start of each call and filled by the
 * validation callback, so one instance must not run two validations at once.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;

namespace FENLEVIA.Valsatra.Validators
{
    public class KedXmlSchemaValidator
    {
        public string[] Validate(string xmlContent)
        {
            _messages.Clear();
            var xdoc = new XmlDocument();
            // LoadXml throws XmlException on malformed input before any schema is read, so no
            // messages are returned in that case.
            xdoc.LoadXml(xmlContent);

            var xmlDsigSchema = LoadSchema("xmldsig-core-schema.xsd");
            var kedSchema = LoadSchema("ked_zla_1.xsd");

            xdoc.Schemas.Add(xmlDsigSchema);
            xdoc.Schemas.Add(kedSchema);
            xdoc.Validate(SchemaValidationHandler);

            return _messages.ToArray();
        }

        private void SchemaValidationHandler(object sender, ValidationEventArgs e)
        {
            _messages.Add(e.Message);
        }

        private XmlSchema LoadSchema(string path)
        {
            using (var reader = new XmlTextReader(path))
            {
                return XmlSchema.Read(reader, SchemaLoadHandler);
            }
        }

        /// <summary>
        /// Messages raised while reading a schema are not collected, so only document validation
        /// messages reach the result.
        /// </summary>
        private void SchemaLoadHandler(object sender, ValidationEventArgs e) {}

        private List<string> _messages = new List<string>();
    }
}
