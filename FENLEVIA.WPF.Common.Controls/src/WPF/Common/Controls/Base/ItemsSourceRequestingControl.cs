/*
 * Fills ItemsSource on demand from text input. The first RequestUpdateItemsSource call builds one
 * ItemsSourceRequestor, passing this control, 300, MaxItemsCount and the hooks, and every later
 * call reuses that requestor. The control is handed over as IItemsSourceRequesting, whose explicit
 * members raise DataRequested and report whether a handler is attached. Subclasses react through
 * OnItemsSourceUpdating and OnItemsSourceSet.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using FENLEVIA.WPF.Common.Controls.Model.EventArgs;
using FENLEVIA.WPF.Common.Controls.Services;
using FENLEVIA.WPF.Common.Controls.Services.Interfaces;

namespace FENLEVIA.WPF.Common.Controls.Base
{
    /// <summary>
    /// Control whose items come from ItemsSourceProvider and the DataRequested event, asked for by
    /// RequestUpdateItemsSource through an ItemsSourceRequestor.
    /// </summary>
    public abstract class ItemsSourceRequestingControl : Control, IItemsSourceRequesting
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsSourceRequestingControl));

        public static readonly DependencyProperty ItemsSourceProviderProperty =
            DependencyProperty.Register(nameof(ItemsSourceProvider), typeof(Func<string, IEnumerable>), typeof(ItemsSourceRequestingControl));

        public IEnumerable ItemsSource
        {
            get => GetValue(ItemsSourceProperty) as IEnumerable;
            set => SetValue(ItemsSourceProperty, value);
        }

        public Func<string, IEnumerable> ItemsSourceProvider
        {
            get => GetValue(ItemsSourceProviderProperty) as Func<string, IEnumerable>;
            set => SetValue(ItemsSourceProviderProperty, value);
        }

        /// <summary>
        /// Read when the first request is made; null leaves the results uncut.
        /// </summary>
        public int? MaxItemsCount { get; set; }

        public event Action<DataRequestedEventArgs> DataRequested;

        private ItemsSourceRequestor _requestor;

        protected void RequestUpdateItemsSource(string input)
        {
            // The hooks wrap their work in Dispatcher.Invoke, so callbacks arriving from another
            // thread still set dependency properties on the control's own thread; Invoke blocks
            // the caller until that work ends. The middle hook is null.
            _requestor ??= new ItemsSourceRequestor(
                this,
                300,
                MaxItemsCount,
                new RequestDataHooks(
                    () => Dispatcher.Invoke(OnItemsSourceUpdating),
                    null,
                    items => Dispatcher.Invoke(() => OnItemsSourceSet(items))));

            _requestor.RequestUpdateItemsSource(input);
        }

        protected virtual void OnItemsSourceUpdating()
        {
        }

        /// <summary>
        /// The base version only assigns ItemsSource, so an override that skips
        /// base.OnItemsSourceSet leaves ItemsSource unchanged.
        /// </summary>
        protected virtual void OnItemsSourceSet(IEnumerable newItemsSource)
        {
            ItemsSource = newItemsSource;
        }

        void IItemsSourceRequesting.RequestData(DataRequestedEventArgs args) => DataRequested?.Invoke(args);

        /// <summary>
        /// Returns false when no DataRequested handler is attached, in which case RequestData would
        /// raise nothing.
        /// </summary>
        bool IItemsSourceRequesting.CanRequestData() => DataRequested != null;
    }
}
