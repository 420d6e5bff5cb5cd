/*
 * Disables the scroll bar's line-right command on a ScrollViewer when its horizontal offset equals
 * its scrollable width, meaning the right edge is reached.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace FENLEVIA.Common.WPF.Monitors.ScrollViewerMonitors
{
    public class LineRightCanExecuteMonitor : CommandCanExecuteMonitor<ScrollViewer>
    {
        public LineRightCanExecuteMonitor(ScrollViewer scrollViewer) : base(scrollViewer, ScrollBar.LineRightCommand)
        { }

        protected override void OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // An event that is already handled keeps the answer set by an earlier handler.
            if (e.Handled)
                return;

            if (Target.HorizontalOffset.Equals(Target.ScrollableWidth))
            {
                e.CanExecute = false;
                e.Handled = true;
            }
        }
    }
}
