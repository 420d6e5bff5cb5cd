/*
 * Converts the local document type enum to and from the service's t_OKZLA values, and renders the
 * service member name as text. All three methods read one shared dictionary, so adding a document
 * type there is enough to extend every direction.
 */
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public static class DocumentTypeExtensions
    {
        /// <summary>
        /// Both directions rely on this table; ToValsatraString yields the service enum names.
        /// </summary>
        private static Dictionary<ZusZlaDocumentType, t_OKZLA> _mappings = new Dictionary<ZusZlaDocumentType, t_OKZLA>()
        {
            { ZusZlaDocumentType.Original, t_OKZLA.ORYGINAŁ },
            { ZusZlaDocumentType.Copy, t_OKZLA.KOPIA }
        };

        public static t_OKZLA ToValsatraApi(this ZusZlaDocumentType type)
        {
            // The dictionary indexer throws KeyNotFoundException for any enum value that has no
            // entry.
            return _mappings[type];
        }

        public static ZusZlaDocumentType ToLocalApi(this t_OKZLA type)
        {
            // The reverse lookup scans the entries in order and returns the first key whose value
            // matches. First throws InvalidOperationException when no entry carries that value.
            return _mappings.First(kv => kv.Value == type).Key;
        }

        public static string ToValsatraString(this ZusZlaDocumentType type)
        {
            // Enum ToString gives the member name, so Copy yields "KOPIA".
            return _mappings[type].ToString();
        }
    }
}
