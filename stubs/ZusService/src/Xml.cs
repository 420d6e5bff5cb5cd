// Stand-in for the insurer's e-ZLA SOAP service: reading request parts by local name and writing
// the unqualified response elements.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ZusService
{
    internal static class Xml
    {
        /// <summary>
        /// The first child with the local name, whatever its namespace.
        /// </summary>
        public static XElement Child(this XElement element, string name)
            => element?.Elements().FirstOrDefault(e => e.Name.LocalName == name);

        public static IEnumerable<XElement> Children(this XElement element, string name)
            => element?.Elements().Where(e => e.Name.LocalName == name) ?? Enumerable.Empty<XElement>();

        /// <summary>
        /// The trimmed text at the path of local names, null when missing or empty.
        /// </summary>
        public static string V(this XElement element, params string[] path)
        {
            foreach (var name in path)
                element = element.Child(name);
            var value = element?.Value.Trim();
            return string.IsNullOrEmpty(value) ? null : value;
        }

        /// <summary>
        /// An element for a value that is present; null (left out) otherwise.
        /// </summary>
        public static XElement E(string name, object value)
            => value == null || value as string == string.Empty ? null : new XElement(name, value);

        /// <summary>
        /// Unqualified elements in the order of the given names, from a field table.
        /// </summary>
        public static XElement Record(string name, IDictionary<string, string> fields, IEnumerable<string> names)
            => new XElement(name, names.Select(n => E(n, fields.TryGetValue(n, out var v) ? v : null)));

        /// <summary>
        /// A data file entry on the wire: its attributes become elements, its children are copied the
        /// same way under their own names, except the ones named to skip.
        /// </summary>
        public static XElement Wire(this XElement source, string name, params string[] skip)
            => new XElement(name,
                source.Attributes().Select(a => E(a.Name.LocalName, a.Value)),
                source.Elements().Where(e => !skip.Contains(e.Name.LocalName)).Select(e => e.Wire(e.Name.LocalName)));
    }
}
