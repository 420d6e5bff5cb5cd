/*
 * Disables the scroll bar's line-down command on a ScrollViewer when its vertical offset equals
 * its scrollable height, meaning the content is already at the bottom.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace FENLEVIA.Common.WPF.Monitors.ScrollViewerMonitors
{
    public class LineDownCanExecuteMonitor : CommandCanExecuteMonitor<ScrollViewer>
    {
        public LineDownCanExecuteMonitor(ScrollViewer scrollViewer) : base(scrollViewer, ScrollBar.LineDownCommand)
        { }

        protected override void OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // An answer set by an earlier handler is left in place.
            if (e.Handled)
                return;

            if (Target.VerticalOffset.Equals(Target.ScrollableHeight))
            {
                e.CanExecute = false;
                e.Handled = true;
            }
        }
    }
}
