/*
 * Runs a callback over packets of at most maxPacketSize items and concatenates the results. A null
 * input gives null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Extensions
{
    public static class EnumerableExtensions
    {
        public static TResult[] SplitExecution<TInput, TResult>(this IEnumerable<TInput> input, Func<TInput[], TResult[]> callback, int maxPacketSize)
        {
            if (input == null)
                return null;

            var total = input.Count();
            var fullPackets = total / maxPacketSize;

            var firstPart = Enumerable.Range(0, fullPackets).SelectMany(i => callback(input.Skip(i * maxPacketSize).Take(maxPacketSize).ToArray()));
            // Example: 5 items with size 2 give the packets [0,1], [2,3], then [4]. An even split
            // makes this call receive an empty array. This call runs before the full packets,
            // which only run at ToArray.
            var lastPart = callback(input.Skip(fullPackets * maxPacketSize).ToArray());

            return firstPart.Concat(lastPart).ToArray();
        }
    }
}
