/*
 * Wraps a page element with a writable CanChange flag that starts true, so the change stands
 * unless a handler clears it.
 */
using System;
using FENLEVIA.WPF.Common.Controls.Model.Api;

namespace FENLEVIA.WPF.Common.Controls.Model.EventArgs
{
    public class LayoutChangeEventArgs
    {
        public IPageElement Element { get; }
        public bool CanChange { get; set; } = true;

        public LayoutChangeEventArgs(IPageElement element)
        {
            Element = element;
        }
    }
}
