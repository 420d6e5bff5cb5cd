/*
 * Internal contract pairing an ItemsSource with a provider that maps a string to items, plus a
 * RequestData method and a CanRequestData check.
 */
using FENLEVIA.WPF.Common.Controls.Model.EventArgs;
using System;
using System.Collections;

namespace FENLEVIA.WPF.Common.Controls.Services.Interfaces
{
    internal interface IItemsSourceRequesting
    {
        IEnumerable ItemsSource { get; set; }
        Func<string, IEnumerable> ItemsSourceProvider { get; set; }

        void RequestData(DataRequestedEventArgs args);

        bool CanRequestData();
    }
}
