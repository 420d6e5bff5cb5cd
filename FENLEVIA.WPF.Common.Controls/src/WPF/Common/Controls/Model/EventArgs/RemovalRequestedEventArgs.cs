/*
 * Wraps the item to remove with a writable Handled flag, which starts false.
 */
using FENLEVIA.WPF.Common.Controls.Model.Api;

namespace FENLEVIA.WPF.Common.Controls.Model.EventArgs
{
    public class RemovalRequestedEventArgs
    {
        public bool Handled { get; set; }
        public object Item { get; }

        public RemovalRequestedEventArgs(object item)
        {
            Item = item;
        }
    }
}
