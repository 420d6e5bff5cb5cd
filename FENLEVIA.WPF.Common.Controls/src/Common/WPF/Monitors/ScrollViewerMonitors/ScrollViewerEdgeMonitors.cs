/*
 * Attaches eight command monitors to one ScrollViewer, one for each line and page command in each
 * of the four directions, so that these commands report disabled at the matching edge. It also
 * listens to mouse-wheel and size changes. Each of these events schedules a check through a
 * Delayed helper, and the check asks WPF's CommandManager to requery CanExecute when the viewer
 * sits at the right or bottom edge or has no scrollable extent. Dispose releases all eight
 * monitors and unhooks both events.
 */
using FENLEVIA.WPF.Helpers.Services;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FENLEVIA.Common.WPF.Monitors.ScrollViewerMonitors
{
    public class ScrollViewerEdgeMonitors : System.IDisposable
    {
        readonly PageLeftCanExecuteMonitor _pageLeft;
        readonly LineLeftCanExecuteMonitor _lineLeft;
        readonly PageRightCanExecuteMonitor _pageRight;
        readonly LineRightCanExecuteMonitor _lineRight;
        readonly PageUpCanExecuteMonitor _pageUp;
        readonly LineUpCanExecuteMonitor _lineUp;
        readonly PageDownCanExecuteMonitor _pageDown;
        readonly LineDownCanExecuteMonitor _lineDown;
        readonly ScrollViewer _viewer;
        /// <summary>
        /// Wraps InvalidateRequeryIfNeeded in the Delayed helper; its timing rules belong to that
        /// helper.
        /// </summary>
        readonly Delayed _requiryInvalidatorExecutor;

        public ScrollViewerEdgeMonitors(ScrollViewer viewer)
        {
            _requiryInvalidatorExecutor = new Delayed(() => InvalidateRequeryIfNeeded(), null);

            _pageLeft = new PageLeftCanExecuteMonitor(viewer);
            _lineLeft = new LineLeftCanExecuteMonitor(viewer);

            _pageRight = new PageRightCanExecuteMonitor(viewer);
            _lineRight = new LineRightCanExecuteMonitor(viewer);

            _pageUp = new PageUpCanExecuteMonitor(viewer);
            _lineUp = new LineUpCanExecuteMonitor(viewer);

            _pageDown = new PageDownCanExecuteMonitor(viewer);
            _lineDown = new LineDownCanExecuteMonitor(viewer);

            _viewer = viewer;

            _viewer.PreviewMouseWheel += OnMouseWheel;
            _viewer.SizeChanged += OnSizeChanged;

            // Forces an immediate CanExecute pass so that controls bound to these commands pick up
            // the new edge answers at once.
            CommandManager.InvalidateRequerySuggested();
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            _requiryInvalidatorExecutor?.StartAsync();
        }

        private void OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            _requiryInvalidatorExecutor?.StartAsync();
        }

        /// <summary>
        /// Only the right and bottom edges, or an axis with zero scrollable extent, trigger a
        /// requery; an offset of 0 alone does not. For example, with ScrollableHeight 200 and
        /// VerticalOffset 200, the check requeries.
        /// </summary>
        private Task InvalidateRequeryIfNeeded()
        {
            if (_viewer.HorizontalOffset.Equals(_viewer.ScrollableWidth) || 
                _viewer.VerticalOffset.Equals(_viewer.ScrollableHeight) || 
                0d.Equals(_viewer.ScrollableWidth) || 0d.Equals(_viewer.ScrollableHeight))
                CommandManager.InvalidateRequerySuggested();

            // Completes synchronously; the Task return type fits the Delayed helper's delegate.
            return Task.FromResult(true);
        }

        #region IDisposable members

        public void Dispose()
        {
            _pageLeft?.Dispose();
            _lineLeft?.Dispose();
            _pageRight?.Dispose();
            _lineRight?.Dispose();
            _pageUp?.Dispose();
            _lineUp?.Dispose();
            _pageDown?.Dispose();
            _lineDown?.Dispose();

            // Null check: the event handlers are removed only when a viewer was stored.
            if (_viewer is object)
            {
                _viewer.PreviewMouseWheel -= OnMouseWheel;
                _viewer.SizeChanged -= OnSizeChanged;
            }
        }
        #endregion
    }
}
