/*
 * Keeps a two-way mapping between two struct types, with one dictionary per direction filled
 * together by Add. Implementing IEnumerable enables collection-initializer syntax.
 */
using FENLEVIA.Common.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
namespace FENLEVIA.Common.Enums
{
    public class EnumsConverter<T1,T2> : IEnumerable
        where T1:struct
        where T2:struct
    {
        private  Dictionary<T1, T2> _map1 = new Dictionary<T1, T2>();
        private  Dictionary<T2, T1> _map2 = new Dictionary<T2, T1>();

        public void Add(T1 first, T2 second)
        {
            // A value repeated on either side throws. If only the second value clashes, _map1 has
            // already received the pair.
            _map1.Add(first, second);
            _map2.Add(second, first);
        }

        public T1 Convert(T2 value)
            => _map2[value];

        public T1? ConvertNull(T2? value)
            => value.MapNull(x => _map2[x]);

        public T2 Convert(T1 value)
            => _map1[value];

        public T2? ConvertNull(T1? value)
            => value.MapNull(x => _map1[x]);

        IEnumerator IEnumerable.GetEnumerator()
            => _map1.GetEnumerator();
    }
}
