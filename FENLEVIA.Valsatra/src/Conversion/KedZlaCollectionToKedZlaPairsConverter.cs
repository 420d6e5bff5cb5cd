/*
 * Turns a KedZlaCollection into an array of KedZlaPair, pairing each Zla, in order, with its own
 * sanitized copy. A null collection gives null.
 */
using FENLEVIA.Valsatra.Model.Documents;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Conversion
{
    public class KedZlaCollectionToKedZlaPairsConverter
    {
        public KedZlaPair[] Convert(KedZlaCollection collection)
        {
            if (collection == null)
                return null;

            // ToArray runs the lazy iterator, so every copy is made before this returns.
            return YieldPairs(collection).ToArray();
        }

        private IEnumerable<KedZlaPair> YieldPairs(KedZlaCollection collection)
        {
            foreach (var zla in collection.Zlas)
            {
                var template = zla.GetSanitizedCopy();
                yield return new KedZlaPair(zla, template);
            }
        }
    }
}
