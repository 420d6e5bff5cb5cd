/*
 * Wraps a private List<T> so that every read and write, including the indexer, Count and the
 * copying ReadOnlyItems, is passed as a delegate to LockedInvoke on one shared _lockObject.
 * Callers who need several steps as one unit use the LockedInvoke overloads, which hand the inner
 * list to their delegate. The overload that returns a value refuses to hand that list back out.
 */
using System.Collections.Generic;
using System.Linq;
using FENLEVIA.Common.Utils;
using System;

namespace FENLEVIA.Common.Collections
{
    public class ConcurrentList<T>
    {
        /// <summary>
        /// The single object that every member passes to LockedInvoke; all access to _items goes
        /// through it.
        /// </summary>
        private object _lockObject = new object();
        private List<T> _items = new List<T>();

        public T this[int index]
        {
            get { return _lockObject.LockedInvoke(() => _items[index]); }
            set { _lockObject.LockedInvoke(() => _items[index] = value); }
        }

        /// <summary>
        /// Returns a new list copied with ToList, so later changes to either list do not reach the
        /// other; the name does not make the copy immutable.
        /// </summary>
        public List<T> ReadOnlyItems
        {
            get { return _lockObject.LockedInvoke(() => _items.ToList()); }
        }

        public int Count
        {
            get { return _lockObject.LockedInvoke(() => _items.Count); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Any()
        {
            return _lockObject.LockedInvoke(() => _items.Any());
        }

        public T First()
        {
            // Enumerable.First throws InvalidOperationException on an empty list; an Any call
            // followed by First is two separate LockedInvoke calls, so the list may change between
            // them.
            return _lockObject.LockedInvoke(() => _items.First());
        }

        public void Add(T item)
        {
            _lockObject.LockedInvoke(() => _items.Add(item));
        }

        public void AddRange(IEnumerable<T> items)
        {
            _lockObject.LockedInvoke(() => _items.AddRange(items));
        }

        public void Clear()
        {
            _lockObject.LockedInvoke(() => _items.Clear());
        }

        public bool Contains(T item)
        {
            return _lockObject.LockedInvoke(() => _items.Contains(item));
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _lockObject.LockedInvoke(() => _items.CopyTo(array, arrayIndex));
        }

        public int IndexOf(T item)
        {
            return _lockObject.LockedInvoke(() => _items.IndexOf(item));
        }

        public void Insert(int index, T item)
        {
            _lockObject.LockedInvoke(() => _items.Insert(index, item));
        }

        public void InsertRange(int index, IEnumerable<T> items)
        {
            _lockObject.LockedInvoke(() => _items.InsertRange(index, items));
        }

        public bool Remove(T item)
        {
            return _lockObject.LockedInvoke(() => _items.Remove(item));
        }

        public void RemoveAt(int index)
        {
            _lockObject.LockedInvoke(() => _items.RemoveAt(index));
        }

        public void RemoveRange(IEnumerable<T> items)
        {
            _lockObject.LockedInvoke(() => _items.RemoveRange(items));
        }

        public void ForEach(Action<T> action)
        {
            _lockObject.LockedInvoke(() => _items.ForEach(action));
        }

        public void LockedInvoke(Action<List<T>> action)
        {
            _lockObject.LockedInvoke(() => action.Invoke(_items));
        }

        public S LockedInvoke<S>(Func<List<T>, S> func)
        {
            return _lockObject.LockedInvoke(() =>
            {
                var result = func.Invoke(_items);
                // Compares references so the inner list cannot escape through the return value: l
                // => l throws, while l => l.Count or l => l.ToList() returns normally.
                if ((object)result == _items) throw new Exception("Cannot return the list itself");
                return result;
            });
        }
    }
}
