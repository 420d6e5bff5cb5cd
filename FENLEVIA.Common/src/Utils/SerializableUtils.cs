/*
 * Lets an XML-serializable object load itself from a whole document, starting at its root element.
 */
using System.Xml;

namespace FENLEVIA.Common.Utils {
  public static class SerializableUtils {

    public static void Deserialize(this ISerializable<XmlElement, XmlDocument> value, XmlDocument args) {
      value.Deserialize(args.DocumentElement, args);
    }
  }
}
