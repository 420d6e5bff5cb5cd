/*
 * Wraps WaitHandle.WaitAny and WaitAll as extensions on any sequence of handles. Timeouts can be
 * given in milliseconds or as a TimeSpan, with -1 meaning wait forever.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace FENLEVIA.Common.Utils
{
    public static class WaitHandleUtils
    {
        public static int WaitAny(this IEnumerable<WaitHandle> waitHandles)
        {
            // -1 is the infinite timeout, so this waits until one of the handles is signaled.
            int index = WaitAny(waitHandles, -1);

            return index;
        }
        public static int WaitAny(this IEnumerable<WaitHandle> waitHandles, TimeSpan timeout)
        {
            // Fractional milliseconds are dropped, so 1.9 ms waits for 1 ms.
            int index = WaitAny(waitHandles, (int)timeout.TotalMilliseconds);

            return index;
        }
        public static int WaitAny(this IEnumerable<WaitHandle> waitHandles, int millisecondsTimeout)
        {
            // The sequence is copied to an array on every call, and the returned index follows its
            // enumeration order.
            int index = WaitHandle.WaitAny(waitHandles.ToArray(), millisecondsTimeout);
            // A timeout returns -1 instead of WaitHandle.WaitTimeout, so any value of 0 or more is
            // the index of a signaled handle.
            if (index == WaitHandle.WaitTimeout) index = -1;

            return index;
        }

        public static bool WaitAll(this IEnumerable<WaitHandle> waitHandles)
        {
            bool result = WaitAll(waitHandles, -1);

            return result;
        }
        public static bool WaitAll(this IEnumerable<WaitHandle> waitHandles, TimeSpan timeout)
        {
            bool result = WaitAll(waitHandles, (int)timeout.TotalMilliseconds);

            return result;
        }
        public static bool WaitAll(this IEnumerable<WaitHandle> waitHandles, int millisecondsTimeout)
        {
            // Returns false when the timeout elapses before every handle is signaled.
            bool result = WaitHandle.WaitAll(waitHandles.ToArray(), millisecondsTimeout);

            return result;
        }
    }
}
