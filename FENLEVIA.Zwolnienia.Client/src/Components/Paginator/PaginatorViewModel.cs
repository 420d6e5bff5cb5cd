/*
 * Tracks how many results are loaded (Count) against how many exist (Total), in bulks of 24. It
 * builds the pagination requests for the next page and passes load-more requests to a callback
 * supplied by the owner. Set updates both counters at once and then runs OnSet. Get always uses
 * the current Count, so the owner should call Set after each page arrives.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.WPF.Components.Base;
using System;

namespace FENLEVIA.Zwolnienia.Client.Components.Paginator
{
    public class PaginatorViewModel : ValidatingViewModel
    {
        public const int _BulkSize = 24;
        private long _Count;
        private long _Total;
        private System.Action _requestLoadMoreCallback;

        /// <summary>
        /// The starting request, with zero in place of Count and the same bulk size.
        /// </summary>
        public ZusPagination Default => new ZusPagination(0, _BulkSize);

        public long Count
        {
            get { return _Count; }
            set
            {
                if (_Count != value)
                {
                    _Count = value;
                    NotifyOfPropertyChange(() => Count);
                }
            }
        }

        public long Total
        {
            get { return _Total; }
            set
            {
                if (_Total != value)
                {
                    _Total = value;
                    NotifyOfPropertyChange(() => Total);
                }
            }
        }

        /// <summary>
        /// Count 24 with Total 30 gives true, and Count 30 gives false.
        /// </summary>
        public bool HasMoreResults => Count < Total;

        public PaginatorViewModel(BaseInjectionParameters p, Action requestLoadMoreCallback = null, Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
        {
            _requestLoadMoreCallback = requestLoadMoreCallback;
        }

        public void RequestLoadMore()
        {
            _requestLoadMoreCallback?.Invoke();
        }

        /// <summary>
        /// Writes the fields directly, so the Count and Total setters and their change
        /// notifications are bypassed. OnSet runs only after both new values are stored.
        /// </summary>
        public void Set(long count, long totalCount)
        {
            _Count = count;
            _Total = totalCount;
            OnSet();
        }

        public ZusPagination Get()
        {
            // After 48 loaded items this yields ZusPagination(48, 24).
            return new ZusPagination(Count, _BulkSize);
        }

        protected override void OnDisposing()
        {
            // Once this is cleared, RequestLoadMore does nothing after disposal.
            _requestLoadMoreCallback = null;
            base.OnDisposing();
        }
    }
}
