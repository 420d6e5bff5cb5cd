/*
 * Builds a tree of groupings over a sequence. Each node keeps its items and a composer, and its
 * children come from the composer's child composers: each one splits this node's items into groups
 * that become child nodes linked back to this node.
 */
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Utils
{
    public abstract class CompositeGrouping<TSource, TCompositeGrouping, TComposer> 
                                            : EnumerableBase<TSource>, ICompositeGrouping<TSource, TCompositeGrouping> 
                                                where TCompositeGrouping : CompositeGrouping<TSource, TCompositeGrouping, TComposer> 
                                                where TComposer : IGroupComposerBase<TSource, TComposer>
    {
        TComposer _composer;


        protected CompositeGrouping(IEnumerable<TSource> source, TComposer composer)
            : base(source)
        {
            this.Source   = source;
            this._composer = composer;
        }

        public IEnumerable<TSource> Source { get; private set; }


        /// <summary>
        /// Evaluated on every read, so each enumeration regroups Source and creates new child
        /// objects. It yields null, not an empty sequence, when the composer has no Children.
        /// </summary>
        public IEnumerable<TCompositeGrouping> Children => _composer.Children?.SelectMany(composer =>
                                                              composer.GroupBy(Source).Select(grouping =>
                                                              {
                                                                  var c = CreateChild(grouping, composer);
                                                                             // Set after creation because CreateChild receives
                                                                             // only the group's items and composer, not the
                                                                             // parent.
                                                                             c.Parent = this as TCompositeGrouping;
                                                                  return c ;
                                                              }));


        protected abstract TCompositeGrouping CreateChild(IEnumerable<TSource> source, TComposer composer);


        public TCompositeGrouping Parent { get; private set; }
        /// <summary>
        /// Depth comes from the composer, not from counting Parent links.
        /// </summary>
        public int Level => _composer.Level;
    }
}
