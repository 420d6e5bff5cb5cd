/*
 * Disables the scroll bar's line-left command on a ScrollViewer while its horizontal offset is
 * exactly 0, which is the left edge.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace FENLEVIA.Common.WPF.Monitors.ScrollViewerMonitors
{
    public class LineLeftCanExecuteMonitor : CommandCanExecuteMonitor<ScrollViewer>
    {
        public LineLeftCanExecuteMonitor(ScrollViewer scrollViewer) : base(scrollViewer, ScrollBar.LineLeftCommand)
        { }

        protected override void OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (e.Handled)
                return;

            // Away from the edge the event stays unhandled, so other bindings on the route can
            // still answer.
            if(Target.HorizontalOffset.Equals(0.0))
            {
                e.CanExecute = false;
                e.Handled = true;
            }
        }
    }
}
