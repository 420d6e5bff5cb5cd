/*
 * Wraps a tree of INode items in IndexedNode objects and numbers them in one of four orders. The
 * public Index first builds the wrapper tree, recording parent links, whether each node is counted
 * and its position among counted siblings. A second pass then assigns Index values level by level
 * or depth first, with parents either before or after their children. Both passes work on the same
 * materialized wrappers, so the numbers written by the second pass show through the returned
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace FENLEVIA.Common.Utils
{
	public static class LinqIndexingUtils
	{

		public static IEnumerable<IIndexed<TSource>> Index<TSource>(this IEnumerable<TSource> source, bool horizontally, bool bottomUp) where TSource: INode<TSource>
		{
			// Skips nothing, so every node is numbered.
			var result = source.Index(horizontally, bottomUp, item => false);
			return result;
		}

		public static IEnumerable<IIndexed<TSource>> Index<TSource>(this IEnumerable<TSource> source, bool horizontally, bool bottomUp, Func<TSource,bool> skipPredicate) where TSource : INode<TSource>
		{
			var result = source.Index(null, skipPredicate);
			// The returned next number is discarded; numbering starts at 0.
			result.Index(horizontally, bottomUp, 0);
			return result;
		}

		private static IEnumerable<IndexedNode<TSource>> Index<TSource>(this IEnumerable<TSource> source, IndexedNode<TSource> parent, Func<TSource, bool> skipPredicate) where TSource: INode<TSource>
		{
			var index = 0;
			// index counts only kept siblings, so ChildIndex has no gaps among them: with B
			// skipped in A, B, C, A gets 0 and C gets 1. Skipped nodes keep Indexed false and
			// leave Index and ChildIndex at 0.
			var result = source.Select(component =>
			{
				var indexed = new IndexedNode<TSource>(component);
				if (indexed.Indexed = !skipPredicate(component))
					indexed.ChildIndex = index++;
				indexed.Parent = parent;
				if (component.Children != null)
					indexed.Children = component.Children.Index(indexed, skipPredicate);
				return indexed;
			});
			// ToList is needed because a lazy Select would build fresh wrappers on each
			// enumeration, and the numbers set later would be lost.
			return result.ToList();
		}

		/// <summary>
		/// Returns the next unused number so callers can thread it through siblings and levels. For
		/// A with children B(D) and C, horizontal top-down gives A0 B1 C2 D3, and vertical top-down
		/// gives A0 B1 D2 C3. Bottom-up numbers children before parents and gives D0 B1 C2 A3 in
		/// both modes.
		/// </summary>
		private static int Index<TSource>(this IEnumerable<IndexedNode<TSource>> source, bool horizontally, bool bottomUp, int index) where TSource : INode<TSource>
		{
			if (source.Any())
			{
				if (horizontally)
				{
					if (bottomUp)
					{
						// All children of this level are numbered as one list, so the recursion
						// walks the tree one depth at a time across parents.
						index = source.Where(indexed => indexed.Children != null).SelectMany(indexed => indexed.Children).Index(horizontally, bottomUp, index);
						source.Where(indexed => indexed.Indexed).ForEach(indexed => indexed.Index = index++);
					}
					else
					{
						source.Where(indexed => indexed.Indexed).ForEach(indexed => indexed.Index = index++);
						index = source.Where(indexed => indexed.Children != null).SelectMany(indexed => indexed.Children).Index(horizontally, bottomUp, index);
					}
				}
				else
				{
					if (bottomUp)
						source.ForEach(indexed =>
						{
							if (indexed.Children != null)
								index = indexed.Children.Index(horizontally, bottomUp, index);
							if (indexed.Indexed)
								indexed.Index = index++;
						});
					else
						source.ForEach(indexed =>
						{
							if (indexed.Indexed)
								indexed.Index = index++;
							if (indexed.Children != null)
								index = indexed.Children.Index(horizontally, bottomUp, index);
						});
				}
			}
			return index;
		}

	}

	internal class IndexedNode<TComposite> : IIndexed<TComposite> where TComposite: INode<TComposite>
	{
		public IndexedNode(TComposite source)
		{
			Source = source;
		}

		public IEnumerable<IndexedNode<TComposite>> Children { get; set; }
		public bool Indexed { get; internal set; }
		public int Index { get; internal set; }
		public int ChildIndex { get; internal set; }

		public TComposite Source { get; private set; }

		IEnumerable<IIndexed<TComposite>> IComponent<IIndexed<TComposite>>.Children => Children;

		public IIndexed<TComposite> Parent { get; internal set; }

		/// <summary>
		/// Computed on each read by walking Parent links; roots have no parent and are level 0.
		/// </summary>
		public int Level => (Parent == null ? 0 : Parent.Level + 1);

		public override string ToString()
		{
			return StringUtils.FormatArgs("{0} - Index={1}, ChildIndex={2} - <{3}>", base.ToString(), Index, ChildIndex, Source);
		}
	}
}
