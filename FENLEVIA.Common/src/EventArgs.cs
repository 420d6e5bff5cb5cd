/*
 * Wraps one value of any type in an EventArgs, which handlers can reassign.
 */
using System;

namespace FENLEVIA.Common
{
    public class EventArgs<TData> : EventArgs
    {
        public EventArgs(TData data)
        {
            Data = data;
        }

        public TData Data { get; set; }
    }
}
