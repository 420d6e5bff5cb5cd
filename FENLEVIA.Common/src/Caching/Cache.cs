/*
 * Holds one lazily computed value and recomputes it through the factory once it is older than the
 * caching duration. Every read takes the lock, so concurrent readers trigger one factory call per
 * expiry.
 */
using System;

namespace FENLEVIA.Common.Caching
{
    public class Cache<T>
    {
        private readonly Func<T> _valueFactory;
        private readonly TimeSpan _cachingDuration;
        private readonly object _lock = new object();

        private T _value;
        private DateTimeOffset? _valueCreationMoment;

        public Cache(TimeSpan cachingDuration, Func<T> valueFactory)
        {
            _valueFactory = valueFactory;
            _cachingDuration = cachingDuration;
        }

        public T Value
        {
            get
            {
                return GetValue();
            }
        }

        private T GetValue()
        {
            lock (_lock)
            {
                // Nothing is computed before the first read. With a 5-minute duration, a value
                // made at time t is refreshed on the first read after t + 5 min.
                if (!_valueCreationMoment.HasValue ||
                    _valueCreationMoment.Value + _cachingDuration < DateTimeOffset.UtcNow)
                {
                    // If the factory throws, the timestamp stays unset or old, so the next read
                    // calls it again.
                    _value = _valueFactory();
                    _valueCreationMoment = DateTimeOffset.UtcNow;
                }

                return _value;
            }
        }
    }
}
