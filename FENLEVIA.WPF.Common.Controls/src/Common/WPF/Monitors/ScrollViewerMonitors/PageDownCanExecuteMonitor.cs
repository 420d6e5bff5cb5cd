/*
 * Disables the scroll bar's page-down command on a ScrollViewer once its vertical offset equals
 * its scrollable height.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace FENLEVIA.Common.WPF.Monitors.ScrollViewerMonitors
{
    public class PageDownCanExecuteMonitor : CommandCanExecuteMonitor<ScrollViewer>
    {
        public PageDownCanExecuteMonitor(ScrollViewer scrollViewer) : base(scrollViewer, ScrollBar.PageDownCommand)
        { }

        protected override void OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (e.Handled)
                return;

            // Equals compares the doubles exactly. With ScrollableHeight 300, offset 300 disables
            // the command, while 299.5 leaves the event untouched.
            if (Target.VerticalOffset.Equals(Target.ScrollableHeight))
            {
                e.CanExecute = false;
                e.Handled = true;
            }
        }
    }
}
