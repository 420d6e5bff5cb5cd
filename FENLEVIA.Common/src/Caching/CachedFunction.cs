/*
 * Memoises a one-argument function per key, giving each key its own expiring Cache so that entries
 * refresh independently.
 */
using System;
using System.Collections.Concurrent;

namespace FENLEVIA.Common.Caching
{
    public class CachedFunction<TKey, TValue>
    {
        private readonly TimeSpan _cachingDuration;
        private readonly Func<TKey, TValue> _function;
        private readonly ConcurrentDictionary<TKey, Cache<TValue>> _values = new ConcurrentDictionary<TKey, Cache<TValue>>();

        public CachedFunction(TimeSpan cachingDuration, Func<TKey, TValue> function)
        {
            _cachingDuration = cachingDuration;
            _function = function;
        }

        public TValue GetValue(TKey key)
        {
            // GetOrAdd may build a spare Cache wrapper under contention, but the function itself
            // runs only inside Cache.Value. Keys stay once added; only their values expire.
            return _values.GetOrAdd(key, x => new Cache<TValue>(_cachingDuration, () => _function(x))).Value;
        }
    }
}
