/*
 * Wraps sequences so that the first enumeration copies the source into a list and raises Load,
 * letting handlers see that list before any items are yielded. Loaded follows once the copy is
 * kept. Groupings are wrapped at two levels, so the outer sequence of groups and each group's
 * items load separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENLEVIA.Common.Utils;

namespace FENLEVIA.Common.Collections
{
	public static class LoadableCollectionUtils
	{
		public static ILoadableEnumerable<TItem> AsLoadable<TItem>(this IEnumerable<TItem> source)
		{
			return new LoadableCollection<TItem>(source);
		}

		public static ILoadableEnumerable<ILoadableGrouping<TKey, TItem>> AsLoadable<TKey, TItem>(this IEnumerable<IGrouping<TKey, TItem>> source)
		{
			return new LoadableGroupings<TKey, TItem>(source);
		}

		private class LoadableCollection<TItem> : ILoadableEnumerable<TItem>
		{
			private IEnumerable<TItem> _source;
			private Boolean _loaded = false;

			public LoadableCollection(IEnumerable<TItem> source)
			{
				if (source == null) throw new ArgumentNullException(nameof(source));
				_source = source;
				// Wrapping an existing LoadableCollection counts as already loaded, so no Load
				// event is raised for it.
				_loaded = source is LoadableCollection<TItem>;
			}

			public IEnumerator<TItem> GetEnumerator()
			{
				if (!_loaded)
				{
					var tempList = _source.ToList();
					var args = new EventArgs<List<TItem>>(tempList);
					Load.SafeInvoke(this, args);

					// If a Load handler replaced args.Data, loading is not finished: _loaded stays
					// false, the original source is enumerated, and the next enumeration raises
					// Load again.
					if (args.Data == tempList)
					{
						_source = tempList.ToList();

						_loaded = true;
						Loaded.SafeInvoke(this, args);
					}
				}

				return _source.GetEnumerator();
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}

			public event EventHandler<EventArgs<List<TItem>>> Load;
			public event EventHandler<EventArgs<List<TItem>>> Loaded;
		}

		private class LoadableGroupings<TKey, TItem> : LoadableCollection<ILoadableGrouping<TKey, TItem>>
		{
			public LoadableGroupings(IEnumerable<IGrouping<TKey, TItem>> source)
				: base(source?.Select(group => new LoadableGrouping<TKey, TItem>(group)))
			{
			}
		}

		private class LoadableGrouping<TKey, TItem> : LoadableCollection<TItem>, ILoadableGrouping<TKey, TItem>
		{
			public LoadableGrouping(IGrouping<TKey, TItem> source)
				: base(source)
			{
				this.Key = source.Key;
			}

			public TKey Key { get; private set; }
		}
	}
}
