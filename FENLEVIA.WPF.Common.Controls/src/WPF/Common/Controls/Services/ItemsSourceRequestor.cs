/*
 * Fetches items for a typed input after a latency, running the work through ParametrizedDelayed.
 * Items come from the context's provider delegate and, when allowed, from its data-request event.
 * The result is capped to a maximum count and then handed either to a hook or to the context's
 * ItemsSource. Each request stamps a fresh Guid ticket, and a run discards its work when a newer
 * ticket exists before or after fetching, so only the latest input's results are applied. A
 * one-slot semaphore lets only one run proceed at a time.
 */
using FENLEVIA.WPF.Common.Controls.Model.EventArgs;
using FENLEVIA.WPF.Common.Controls.Services.Interfaces;
using FENLEVIA.WPF.Helpers.Services;
using System;
using System.Collections;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace FENLEVIA.WPF.Common.Controls.Services
{
    internal class ItemsSourceRequestor
    {
        private readonly IItemsSourceRequesting _context;
        private readonly ParametrizedDelayed<Guid> _requestDataExecutor;
        /// <summary>
        /// Initial count 1 means at most one UpdateItemsSourceAsync body runs at once.
        /// </summary>
        private readonly SemaphoreSlim _itemsSourceSemaphore = new(1);
        private readonly RequestDataHooks _requestDataHooks;
        private readonly int? _maxItemsCount;

        private string _input;
        /// <summary>
        /// Holds the ticket of the most recent request; a run whose ticket differs is stale.
        /// </summary>
        private Guid _ticket;

        internal ItemsSourceRequestor(IItemsSourceRequesting context, int executionLatency, int? maxItemsCount, RequestDataHooks requestDataHooks)
        {
            _maxItemsCount    = maxItemsCount;
            _context           = context;
            _requestDataHooks  = requestDataHooks;
            _requestDataExecutor = new ParametrizedDelayed<Guid>(UpdateItemsSourceAsync, null, delay: executionLatency, timeQuantSize: 100);
        }

        internal void RequestUpdateItemsSource(string input)
        {
            // The run reads _input when it executes, but the ticket checks keep a stale run from
            // applying results.
            _input = input;
            _ticket = Guid.NewGuid();
            _requestDataExecutor.StartAsync(_ticket);
        }

        private async Task UpdateItemsSourceAsync(Guid ticket)
        {
            try
            {
                await _itemsSourceSemaphore.WaitAsync();

                if (!TicketIsValid(ticket))
                    return;

                // The Updating hook fires only for runs that pass the first ticket check.
                NotifyItemsSourceUpdating();

                var newItemsSource = await GetItemsSourceAsync(_input);

                // Input may have changed during the await; results fetched for an older ticket are
                // dropped.
                if (!TicketIsValid(ticket))
                    return;

                var preparedItemsSource = PrepareItemsSource(newItemsSource);

                SetNewItemsSource(preparedItemsSource);
            }
            finally
            {
                _itemsSourceSemaphore.Release();
                // Updated fires on every exit, including stale runs that returned early, so it can
                // fire without a matching Updating.
                NotifyItemsSourceUpdated();
            }
        }

        private void NotifyItemsSourceUpdating() => _requestDataHooks.OnItemsSourceUpdating?.Invoke();

        private bool TicketIsValid(Guid ticket) => _ticket == ticket;

        /// <summary>
        /// Applies the cap when one is set. With a cap of 10: 7 items are returned as they are, 25
        /// items become an array of the first 10, and exactly 10 items go through Take and are
        /// copied to an array. Null passes through unchanged.
        /// </summary>
        private IEnumerable PrepareItemsSource(IEnumerable newItemsSource)
        {
            if (!_maxItemsCount.HasValue)
                return newItemsSource;
            else if (newItemsSource == null)
                return newItemsSource;
            else if (newItemsSource.Cast<object>().Count() < _maxItemsCount.Value)
                return newItemsSource;
            else
                return newItemsSource.Cast<object>().Take(_maxItemsCount.Value)?.ToArray();
        }

        private async Task<IEnumerable> GetItemsSourceAsync(string input)
        {
            // The provider is read once, before the background task runs. A null provider or a
            // null result gives an empty sequence.
            var providerCopy = _context.ItemsSourceProvider;

            var propertyDriven = await Task.Factory.StartNew(() => providerCopy?.Invoke(input)) ?? Enumerable.Empty<object>();

            // Without permission to raise the data request, only the provider's items are
            // returned, and they are not copied to an array.
            if (!_context.CanRequestData())
                return propertyDriven;

            var args = new DataRequestedEventArgs(input);
            // RequestData runs on a thread-pool task; its handlers fill args.Results.
            await Task.Factory.StartNew(() => _context.RequestData(args));

            var eventDriven = args.Results ?? Enumerable.Empty<object>();

            // Provider items come first, then event items, materialized as one array.
            return propertyDriven.Cast<object>().Concat(eventDriven.Cast<object>()).ToArray();
        }

        private void SetNewItemsSource(IEnumerable newItemsSource)
        {
            // When a set hook exists, the context's ItemsSource is not assigned.
            if (_requestDataHooks.OnItemsSourceSet != null)
                _requestDataHooks.OnItemsSourceSet?.Invoke(newItemsSource);
            else
                _context.ItemsSource = newItemsSource;
        }

        private void NotifyItemsSourceUpdated() => _requestDataHooks.OnItemsSourceUpdated?.Invoke();
    }
}
