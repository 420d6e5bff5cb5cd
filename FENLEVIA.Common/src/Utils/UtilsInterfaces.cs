/*
 * Declares contracts for composing nested groupings: a composer node holds a GroupBy function that
 * splits a sequence into subsequences, and its variants add functions projecting groupings to
 * elements or to results. A composite grouping is a tree node that enumerates its items and
 * exposes its source. Also declares an index wrapper for tree nodes and serialization to and from
 * a data type, with or without extra arguments.
 */
using System;
using System.Collections.Generic;

namespace FENLEVIA.Common.Utils
{
    /// <summary>
    /// The self-referencing TCompositeGrouping makes Parent and Children return the concrete
    /// grouping type; the one-argument form fixes it to ICompositeGrouping&lt;TSource&gt; itself.
    /// </summary>
    public interface ICompositeGrouping<out TSource, out TCompositeGrouping> : INode<TCompositeGrouping>, IEnumerable<TSource>
        where TCompositeGrouping : ICompositeGrouping<TSource, TCompositeGrouping>
    {
        IEnumerable<TSource> Source { get; }
    }

    public interface ICompositeGrouping<out TSource> : ICompositeGrouping<TSource, ICompositeGrouping<TSource>>
    {
    }

    public interface IGroupComposer<TSource> : IGroupComposerBase<TSource, IGroupComposer<TSource>>
    {
    }

    public interface IGroupComposerBase<TSource, TComposer> : INode<TComposer>
        where TComposer : IGroupComposerBase<TSource, TComposer>
    {
        Func<IEnumerable<TSource>, IEnumerable<IEnumerable<TSource>>> GroupBy { get; }
    }

    public interface IGroupComposerResult<TSource, TResult> : IGroupComposer<TSource>
    {
        Func<IEnumerable<ICompositeGrouping<TSource>>, IEnumerable<TResult>> SelectResult { get; }
    }

    public interface IGroupComposerResult<TSource, TElement, TResult> : IGroupComposer<TSource, TElement>
    {
        Func<IEnumerable<ICompositeGrouping<TElement>>, IEnumerable<TResult>> SelectResult { get; }
    }

    public interface IGroupComposer<TSource, TElement> : IGroupComposer<TSource>
    {
        Func<IEnumerable<ICompositeGrouping<TSource>>, IEnumerable<ICompositeGrouping<TElement>>> SelectElements { get; }
    }

    public interface IIndexed<TComposite> : INode<IIndexed<TComposite>>
        where TComposite : INode<TComposite>
    {
        bool Indexed { get; }
        int Index { get; }
        int ChildIndex { get; }
        TComposite Source { get; }
    }

    /// <summary>
    /// CanDeserialize lets a caller check data before Deserialize; Serialize returns the same data
    /// type.
    /// </summary>
    public interface ISerializable<TData>
    {
        bool CanDeserialize(TData data);
        void Deserialize(TData data);
        TData Serialize();
    }

    public interface ISerializable<TData, TArgs>
    {
        bool CanDeserialize(TData data, TArgs args);
        void Deserialize(TData data, TArgs args);
        TData Serialize(TArgs args);
    }
}
