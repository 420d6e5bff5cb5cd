/*
 * Declares two argument types that each wrap the same DragDropParameters; CanDropEventArgs also
 * carries a writable CanDrop answer.
 */
using FENLEVIA.WPF.Common.Controls.Model.Api;
using System;

namespace FENLEVIA.WPF.Common.Controls.Model.EventArgs
{
    public class CanDropEventArgs
    {
        public DragDropParameters Parameters { get; }
        /// <summary>
        /// Starts true, so the answer stays yes unless a handler sets it to false.
        /// </summary>
        public bool CanDrop { get; set; } = true;

        public CanDropEventArgs(DragDropParameters parameters)
        {
            Parameters = parameters;
        }
    }
    public class DropEventArgs
    {
        public DragDropParameters Parameters { get; }

        public DropEventArgs(DragDropParameters parameters)
        {
            Parameters = parameters;
        }
    }
}
