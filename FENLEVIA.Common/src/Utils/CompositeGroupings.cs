/*
 * Wraps a tree of groupings so that each node yields its items passed through one element
 * selector. SelectCompositeGrouping keeps the source node and the selector. Its Children property
 * wraps each source child through the abstract CreateChild and points the new child's Parent back
 * at the wrapping node, and Level then counts Parent links to give the depth. Each concrete class
 * implements CreateChild and exposes Children and Parent through the non-generic-result
 * interfaces. CompositeGrouping<TSource> builds nodes from a plain sequence and a group composer
 * in the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Utils
{
    internal class CompositeGrouping<TSource, TElement> : SelectCompositeGrouping<TSource, TElement, CompositeGrouping<TSource, TElement>>, ICompositeGrouping<TElement>
    {
        public CompositeGrouping(ICompositeGrouping<TSource> grouping, Func<TSource, TElement> elementSelector) : base(grouping, elementSelector)
        {
        }

        protected override CompositeGrouping<TSource, TElement> CreateChild(ICompositeGrouping<TSource> source, Func<TSource, TElement> elementSelector) => new CompositeGrouping<TSource, TElement>(source, elementSelector);

        /// <summary>
        /// The explicit interface members forward to the typed Children and Parent, so a node used
        /// as an ICompositeGrouping&lt;TElement&gt; reaches the same projected tree.
        /// </summary>
        IEnumerable<ICompositeGrouping<TElement>> IComponent<ICompositeGrouping<TElement>>.Children => Children;
        ICompositeGrouping<TElement> INode<ICompositeGrouping<TElement>>.Parent => Parent;
    }

    internal class CompositeGrouping<TSource> : CompositeGrouping<TSource, CompositeGrouping<TSource>, IGroupComposer<TSource>>, ICompositeGrouping<TSource>
    {
        public CompositeGrouping(IEnumerable<TSource> source, IGroupComposer<TSource> composer) : base(source, composer)
        {
        }

        protected override CompositeGrouping<TSource> CreateChild(IEnumerable<TSource> source, IGroupComposer<TSource> composer) => new CompositeGrouping<TSource>(source, composer);

        IEnumerable<ICompositeGrouping<TSource>> IComponent<ICompositeGrouping<TSource>>.Children => Children;
        ICompositeGrouping<TSource> INode<ICompositeGrouping<TSource>>.Parent => Parent;
    }

    public abstract class SelectCompositeGrouping<TSource, TElement, TCompositeGrouping> : EnumerableBase<TElement>, ICompositeGrouping<TElement, TCompositeGrouping>
        where TCompositeGrouping : SelectCompositeGrouping<TSource, TElement, TCompositeGrouping>
    {
        private ICompositeGrouping<TSource> _source;
        private Func<TSource, TElement> _elementSelector;

        /// <summary>
        /// The base receives a lazy Enumerable.Select over the source node, so enumerating this
        /// node runs the selector on each source item as it is read.
        /// </summary>
        protected SelectCompositeGrouping(ICompositeGrouping<TSource> source, Func<TSource, TElement> elementSelector) : base(Enumerable.Select(source, elementSelector))
        {
            _source = source;
            _elementSelector = elementSelector;
        }

        /// <summary>
        /// A new lazy projection is built on every read of Source.
        /// </summary>
        public IEnumerable<TElement> Source => Enumerable.Select(_source, _elementSelector);

        public IEnumerable<TCompositeGrouping> Children
        {
            get
            {
                IEnumerable<TCompositeGrouping> result = null;

                // Children stays null when the source node has no children. Otherwise the lazy
                // Select creates fresh child objects on each enumeration, so two enumerations
                // never return the same instances.
                if (_source.Children != null)
                    result = _source.Children.Select(child =>
                    {
                        var childGrouping = CreateChild(child, _elementSelector);
                        // Parent is only ever set here, so a node created directly rather than
                        // reached through Children keeps a null Parent and has Level 0.
                        childGrouping.Parent = this as TCompositeGrouping;
                        return childGrouping;
                    });

                return result;
            }
        }
        public TCompositeGrouping Parent { get; private set; }

        /// <summary>
        /// This recurses up the Parent chain. For example, a root has Level 0, and a child read
        /// from its Children has Level 1.
        /// </summary>
        public int Level => Parent == null ? 0 : Parent.Level + 1;

        protected abstract TCompositeGrouping CreateChild(ICompositeGrouping<TSource> source, Func<TSource, TElement> elementSelector);
    }
}
