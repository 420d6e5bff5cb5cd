/*
 * Disables the scroll bar's page-right command on a ScrollViewer once its horizontal offset equals
 * its scrollable width.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace FENLEVIA.Common.WPF.Monitors.ScrollViewerMonitors
{
    public class PageRightCanExecuteMonitor : CommandCanExecuteMonitor<ScrollViewer>
    {
        public PageRightCanExecuteMonitor(ScrollViewer scrollViewer) : base(scrollViewer, ScrollBar.PageRightCommand)
        { }

        protected override void OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (e.Handled)
                return;

            // With ScrollableWidth 0, an offset of 0 matches, so the command is disabled when
            // there is nothing to scroll horizontally.
            if (Target.HorizontalOffset.Equals(Target.ScrollableWidth))
            {
                e.CanExecute = false;
                e.Handled = true;
            }
        }
    }
}
