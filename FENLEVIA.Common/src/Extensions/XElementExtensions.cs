/*
 * Provides LINQ to XML lookups that match elements by local name, ignoring namespaces, or by an
 * "Id" attribute, plus an attribute equality check between two elements.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
namespace FENLEVIA.Common.Extensions
{
    public static class XElementExtensions
    {
        public static bool AttributeValueEquals(this XElement firstElem, XElement secondElem, string attributeName)
        {
            var firstAttribute = firstElem.Attribute(attributeName);
            var secondAttribute = secondElem.Attribute(attributeName);
            // False when either element lacks the attribute, even if both lack it.
            return firstAttribute != null && secondAttribute != null && firstAttribute.Value == secondAttribute.Value;
        }
        public static IEnumerable<XElement> ElementsByLocalName(this XElement source, string localName)
        {
            return source.Elements().Where(e => e.Name.LocalName == localName);
        }
        
        public static XElement FirstElementByLocalName(this XElement source, string localName)
        {
            return source.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
        }

        /// <summary>
        /// Searches the whole subtree in document order, unlike FirstElementByLocalName, which
        /// checks direct children only. Returns null when nothing matches.
        /// </summary>
        public static XElement FirstDescendantByLocalName(this XElement source, string localName)
        {
            return source.Descendants().FirstOrDefault(e => e.Name.LocalName == localName);
        }
        public static XElement FirstDescendantById(this XElement source, string id)
        {
            // Elements without an Id attribute give null, so a null id matches the first such
            // element.
            return source.Descendants().FirstOrDefault(e => e.Attribute("Id")?.Value == id);
        }
    }
}
