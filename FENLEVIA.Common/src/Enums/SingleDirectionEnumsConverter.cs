/*
 * Provides a one-way lookup from T1 to T2, filled by Add, with IEnumerable enabling
 * collection-initializer syntax. Adding a T1 twice throws, and converting an unmapped value throws
 * KeyNotFoundException.
 */
using FENLEVIA.Common.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
namespace FENLEVIA.Common.Enums
{
    public class SingleDirectionEnumsConverter<T1,T2> : IEnumerable
        where T1:struct
        where T2:struct
    {
        private  Dictionary<T1, T2> _map1 = new Dictionary<T1, T2>();


        public void Add(T1 first, T2 second)
        {
            _map1.Add(first, second);
        }


        public T2 Convert(T1 value)
            => _map1[value];

        public T2? ConvertNull(T1? value)
            => value.MapNull(x => _map1[x]);

        IEnumerator IEnumerable.GetEnumerator()
            => _map1.GetEnumerator();
    }
}
