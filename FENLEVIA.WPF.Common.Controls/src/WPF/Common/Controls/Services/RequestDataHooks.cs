/*
 * Groups the three optional callbacks used by ItemsSourceRequestor: one before fetching, one after
 * every run ends, and one that takes over assigning the ItemsSource.
 */
using System;
using System.Collections;

namespace FENLEVIA.WPF.Common.Controls.Services
{
    internal class RequestDataHooks
    {
        internal Action OnItemsSourceUpdating { get; }
        internal Action OnItemsSourceUpdated { get; }
        internal Action<IEnumerable> OnItemsSourceSet { get; }

        public RequestDataHooks(Action onItemsSourceUpdating, Action onItemsSourceUpdated, Action<IEnumerable> onItemsSourceSet)
        {
            OnItemsSourceUpdating = onItemsSourceUpdating;
            OnItemsSourceUpdated  = onItemsSourceUpdated;
            OnItemsSourceSet      = onItemsSourceSet;
        }
    }
}
