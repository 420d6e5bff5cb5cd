/*
 * Keeps items with a lowercase text index and returns those whose index contains every search
 * term. Each item's index is built once, when the item is added, by joining its chosen string
 * properties line by line. The chosen properties come from the constructor expressions, or are all
 * readable string properties when none are given. The getter is compiled on first Add and reused.
 * Find is a lazy linear scan with substring matching.
 */
using FENLEVIA.Common.Reflection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace FENLEVIA.Common.Collections
{
    public class TextSearchCollection<T>
    {
        /// <summary>
        /// Pairs an item with the index text computed when it was added; later changes to the
        /// item's properties are not reflected.
        /// </summary>
        private class TextSearchCollectionNode
        {
            public T Value { get; private set; }
            public string Index { get; private set; }

            public TextSearchCollectionNode(T value, string index)
            {
                Value = value;
                Index = index;
            }
        }

        private Func<T, string> _indexBuilder;
        private List<TextSearchCollectionNode> nodes = new List<TextSearchCollectionNode>();

        /// <summary>
        /// Property names chosen through the constructor. When empty, every readable public string
        /// property is indexed.
        /// </summary>
        private HashSet<string> _searchProperties = new HashSet<string>();

        public TextSearchCollection()
        { }

        /// <summary>
        /// Chains to the property-selecting constructor first, so the search properties are set
        /// before any item is indexed.
        /// </summary>
        public TextSearchCollection(IEnumerable<T> source, params Expression<Func<T, string>>[] searchProperties) : this(searchProperties)
        {
            foreach (var item in source)
            {
                Add(item);
            }
        }

        public TextSearchCollection(params Expression<Func<T, string>>[] searchProperties)
        {
            // Only each property's name is kept, so properties are later matched by name.
            foreach(var searchProperty in searchProperties.Select(p => p.GetPropertyInfo().Name))
            {
                _searchProperties.Add(searchProperty);
            }
        }

        public void Add(T entity)
        {
            nodes.Add(new TextSearchCollectionNode(entity, IndexBuilder(entity)));
        }

        /// <summary>
        /// Criteria are lowercased to match the index. With no criteria, All is true and every item
        /// is returned. A null criterion makes Contains throw when the result is enumerated. The
        /// result is lazy and reads the live node list. Example: "Ab" and "x" both match the index
        /// "abc\nxyz\n".
        /// </summary>
        public IEnumerable<T> Find(params string[] criteria)
        {
            var criterias = new List<string>();
            foreach(var c in criteria)
            {
                criterias.Add(c?.ToLower());
            }
            return nodes
                .Where(n => criterias.All(c => n.Index.Contains(c)))
                .Select(n => n.Value);
        }

        public int Count => nodes.Count;

        /// <summary>
        /// Built lazily because it depends on _searchProperties, which the constructors fill before
        /// the first Add.
        /// </summary>
        Func<T, string> IndexBuilder
        {
            get
            {
                if(_indexBuilder == null)
                {
                    _indexBuilder = CompilePropertyGetter();
                }
                return _indexBuilder;
            }
        }

        private Func<T, string> CompilePropertyGetter()
        {
            var type = typeof(T);
            var stringType = typeof(string);
            var getters = new List<Func<T, string>>();
            // Properties come in GetProperties order. A chosen name that matches no readable
            // string property is skipped. If none match, every index is empty and only empty
            // criteria match.
            foreach (var p in type.GetProperties().Where(p =>
                p.PropertyType == stringType &&
                p.CanRead &&
                (!_searchProperties.Any() || _searchProperties.Contains(p.Name))))
            {
                var parameter = Expression.Parameter(type, "x");
                var body = Expression.Property(parameter, p.Name);
                // Each property read is compiled into a delegate, so indexing an item uses no
                // reflection per call.
                var getter = Expression.Lambda<Func<T, string>>(body, parameter).Compile();
                getters.Add(getter);
            }

            return t => {
                var b = new StringBuilder();
                foreach(var g in getters)
                {
                    // AppendLine puts a newline after each value, so a term cannot span two
                    // properties: "ab" does not match the values "a" and "b". A null value adds
                    // only a newline.
                    b.AppendLine(g(t));
                }
                return b.ToString().ToLower();
            };
        }
    }
}
