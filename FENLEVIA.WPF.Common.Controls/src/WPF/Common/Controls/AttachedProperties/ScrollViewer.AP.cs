/*
 * Adds three opt-in behaviours to scroll viewers. MonitorEdgeButtonsAvailability creates a
 * ScrollViewerEdgeMonitors for the viewer, keeps it in a private attached property and disposes it
 * when the flag is cleared. TryFixNestedScroll is set on a ScrollViewer, and
 * TryFixInnerNestedScroll on any FrameworkElement holding one. Both hook PreviewMouseWheel and
 * call TryFix, which forwards the wheel to an outer ScrollViewer when the inner one has nothing to
 * scroll vertically. Every flag's callback unhooks on a true old value and hooks on a true new
 * value.
 */
using FENLEVIA.Common.WPF.Monitors.ScrollViewerMonitors;
using FENLEVIA.WPF.Common.Controls.Tools.Extensions;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FENLEVIA.WPF.Common.Controls.AttachedProperties
{
    public static class ScrollViewerAP
    {
        /// <summary>
        /// Per-viewer storage for the monitor object, so the detach path can find and dispose the
        /// instance created on attach.
        /// </summary>
        private static readonly DependencyProperty ScrollViewerEdgeMonitorsProperty =
            DependencyProperty.RegisterAttached(
                "ScrollViewerEdgeMonitors",
                typeof(ScrollViewerEdgeMonitors),
                typeof(ScrollViewerAP),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));



        public static readonly DependencyProperty MonitorEdgeButtonsAvailabilityProperty =
            DependencyProperty.RegisterAttached(
                "MonitorEdgeButtonsAvailability",
                typeof(bool),
                typeof(ScrollViewerAP),
                new PropertyMetadata(false, OnMonitorEdgeButtonsAvailabilityChanged));


        private static void SetScrollViewerEdgeMonitors(DependencyObject obj, ScrollViewerEdgeMonitors value)
        {
            obj.SetValue(ScrollViewerEdgeMonitorsProperty, value);
        }

        private static ScrollViewerEdgeMonitors GetScrollViewerEdgeMonitors(DependencyObject obj)
        {
            return obj.GetValue(ScrollViewerEdgeMonitorsProperty) as ScrollViewerEdgeMonitors;
        }

        public static bool GetMonitorEdgeButtonsAvailability(DependencyObject obj)
        {
            return (bool)obj.GetValue(MonitorEdgeButtonsAvailabilityProperty);
        }

        public static void SetMonitorEdgeButtonsAvailability(DependencyObject obj, bool value)
        {
            obj.SetValue(MonitorEdgeButtonsAvailabilityProperty, value);
        }


        private static void OnMonitorEdgeButtonsAvailabilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.OldValue)
            {
                OnDetached(d as ScrollViewer);
            }

            var newValue = (bool)e.NewValue;
            if (newValue)
            {
                OnAttached(d as ScrollViewer);
            }
        }


        /// <summary>
        /// Throws when the flag is set on anything that is not a ScrollViewer, since d as
        /// ScrollViewer yields null there.
        /// </summary>
        private static void OnAttached(ScrollViewer target)
        {
            if (target is null)
                throw new ArgumentNullException(nameof(target));

            SetScrollViewerEdgeMonitors(target, new ScrollViewerEdgeMonitors(target));
        }

        private static void OnDetached(ScrollViewer scrollViewer)
        {
            // The null-conditional covers a viewer that has no monitor stored.
            GetScrollViewerEdgeMonitors(scrollViewer)?.Dispose();
        }




        public static readonly DependencyProperty TryFixNestedScrollProperty =
            DependencyProperty.RegisterAttached(
                "TryFixNestedScroll",
                typeof(bool),
                typeof(ScrollViewerAP),
                new PropertyMetadata(false, OnTryFixNestedScrollChanged));




        public static void SetTryFixNestedScroll(DependencyObject obj, bool value)
        {
            obj.SetValue(TryFixNestedScrollProperty, value);
        }

        public static bool GetTryFixNestedScroll(DependencyObject obj)
        {
            return (bool)obj.GetValue(TryFixNestedScrollProperty);
        }

        private static void OnTryFixNestedScrollChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.OldValue)
            {
                OnFixNestedScrollDetached(d as ScrollViewer);
            }

            var newValue = (bool)e.NewValue;
            if (newValue)
            {
                OnFixNestedScrollAttached(d as ScrollViewer);
            }
        }

        private static void OnFixNestedScrollAttached(ScrollViewer scrollViewer)
        {
            scrollViewer.PreviewMouseWheel += OnPreviewMouseWheelFixScroll;
        }


        private static void OnFixNestedScrollDetached(ScrollViewer scrollViewer)
        {
            scrollViewer.PreviewMouseWheel -= OnPreviewMouseWheelFixScroll;
        }

        private static void OnPreviewMouseWheelFixScroll(object sender, MouseWheelEventArgs e)
        {
            // Only ScrollViewers get this handler from the attach path, so the cast matches
            // sender; no outer viewer is known yet, so TryFix looks it up.
            TryFix(sender as ScrollViewer, null, e);
        }

        /// <summary>
        /// Leaves the event alone when the viewer can scroll itself; otherwise it stops the event
        /// and re-raises it on the outer viewer. The outer viewer is either passed in or looked up
        /// from the viewer's Parent.
        /// </summary>
        private static void TryFix(ScrollViewer viewer, ScrollViewer parentViewer, MouseWheelEventArgs e)
        {
            // Scrollable means the extent exceeds the viewport by more than one unit. Extent 500
            // over viewport 300 returns here, while extent 300.5 over viewport 300 falls through
            // and is forwarded.
            if (viewer.ExtentHeight > viewer.ViewportHeight + 1)
            {
                return;
            }

            parentViewer = parentViewer ?? viewer.Parent.FindFirstParentOfType<ScrollViewer>();
            if (parentViewer == null)
            {
                return;
            }

            // Marking the preview handled keeps the inner viewer from consuming the wheel.
            e.Handled = true;

            // A fresh event with the same device, timestamp and delta, but routed as the bubbling
            // MouseWheel rather than the preview event, so the parent viewer's own wheel handling
            // scrolls it.
            var evtArgs = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
            {
                RoutedEvent = UIElement.MouseWheelEvent,
            };
            // Pass the event to the parent scroll viewer
            parentViewer.RaiseEvent(evtArgs);
        }



        public static readonly DependencyProperty TryFixInnerNestedScrollProperty =
            DependencyProperty.RegisterAttached(
                "TryFixInnerNestedScroll",
                typeof(bool),
                typeof(ScrollViewerAP),
                new PropertyMetadata(false, OnTryFixInnerNestedScrollChanged));


        public static void SetTryFixInnerNestedScroll(DependencyObject obj, bool value)
        {
            obj.SetValue(TryFixInnerNestedScrollProperty, value);
        }

        public static bool GetTryFixInnerNestedScroll(DependencyObject obj)
        {
            return (bool)obj.GetValue(TryFixInnerNestedScrollProperty);
        }

        private static void OnTryFixInnerNestedScrollChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.OldValue)
            {
                OnFixInnerNestedScrollDetached(d as FrameworkElement);
            }

            var newValue = (bool)e.NewValue;
            if (newValue)
            {
                OnFixInnerNestedScrollAttached(d as FrameworkElement);
            }
        }



        private static void OnFixInnerNestedScrollAttached(FrameworkElement fe)
        {
            fe.PreviewMouseWheel += OnPreviewMouseWheelFixInnerScroll;
        }


        private static void OnFixInnerNestedScrollDetached(FrameworkElement fe)
        {
            fe.PreviewMouseWheel -= OnPreviewMouseWheelFixInnerScroll;
        }

        /// <summary>
        /// The element carrying the flag need not be a ScrollViewer: the inner viewer is searched
        /// for below it, and the outer one above it.
        /// </summary>
        private static void OnPreviewMouseWheelFixInnerScroll(object sender, MouseWheelEventArgs e)
        {
            var innerViewer = (sender as DependencyObject)?.FindChild<ScrollViewer>(null);
            if (innerViewer == null)
            {
                return;
            }

            // Searched from the element itself; a null result makes TryFix fall back to a search
            // from the inner viewer's Parent.
            var parentViewer = (sender as DependencyObject)?.FindFirstParentOfType<ScrollViewer>();

            TryFix(innerViewer, parentViewer, e);
        }
    }
}
