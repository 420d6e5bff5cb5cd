/*
 * Splits free search text into terms for TextSearchCollection.Find, so every word must match.
 */
using System;
using System.Collections.Generic;

namespace FENLEVIA.Common.Collections
{
    public static class TextSearchCollectionExtensions
    {
        public static IEnumerable<T> FindWithSearchText<T>(this TextSearchCollection<T> collection, string searchText)
        {
            // Null becomes an empty string and empty entries are dropped, so blank text gives no
            // criteria and returns all items.
            return collection.Find((searchText ?? "").Split( new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries ));
        }
    }
}
