/*
 * Declares contracts for items that expose a key, and for enumerables and groupings that raise
 * Load and Loaded events carrying a List of their items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Collections
{
    public interface IKeyedListItem<T>
    {
        T Key { get; }
    }

    public interface ILoadableEnumerable<TItem> : IEnumerable<TItem>
    {
        /// <summary>
        /// Load and Loaded each pass a List&lt;TItem&gt; in EventArgs&lt;&gt;; implementers decide
        /// when each one is raised.
        /// </summary>
        event EventHandler<EventArgs<List<TItem>>> Load;
        event EventHandler<EventArgs<List<TItem>>> Loaded;
    }

    public interface ILoadableGrouping<TKey, TItem> : IGrouping<TKey, TItem>
    {
        event EventHandler<EventArgs<List<TItem>>> Load;
        event EventHandler<EventArgs<List<TItem>>> Loaded;
    }
}
