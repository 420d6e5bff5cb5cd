/*
 * Disables the scroll bar's line-up command on a ScrollViewer while its vertical offset is exactly
 * 0, which is the top edge.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace FENLEVIA.Common.WPF.Monitors.ScrollViewerMonitors
{
    public class LineUpCanExecuteMonitor : CommandCanExecuteMonitor<ScrollViewer>
    {
        public LineUpCanExecuteMonitor(ScrollViewer scrollViewer) : base(scrollViewer, ScrollBar.LineUpCommand)
        { }

        protected override void OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (e.Handled)
                return;

            // Any positive offset leaves the event unhandled for other bindings.
            if (Target.VerticalOffset.Equals(0.0))
            {
                e.CanExecute = false;
                e.Handled = true;
            }
        }
    }
}
