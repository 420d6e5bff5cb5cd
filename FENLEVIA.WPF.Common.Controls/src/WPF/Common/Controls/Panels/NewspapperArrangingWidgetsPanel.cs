/*
 * Lays child elements out in side-by-side columns of equal width, filling each column top to
 * bottom in child order. Measuring asks WidgetArrangementMeasurer for a column count, measures
 * every child at one column's width and splits the children into columns of about equal height.
 * That plan is kept in _container. Arranging reads the stored plan, so it depends on the latest
 * measure pass, and it records each child's arranged size on the plan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FENLEVIA.WPF.Common.Controls.Model.Api;
using FENLEVIA.WPF.Common.Controls.Panels.Internals;

namespace FENLEVIA.WPF.Common.Controls.Panels
{
    public class NewspapperArrangingWidgetsPanel : Panel
    {
        public IList<PanelThreesholdDefinition> Threesholds { get; set; } = PanelThreesholdDefinition.Default;
        public int MinColumnsCount { get; set; } = 1;

        private readonly WidgetArrangementMeasurer _measurer = new WidgetArrangementMeasurer();

        /// <summary>
        /// Shared state between the two passes; it is null before any measure or when no columns
        /// were computed, and then ArrangeOverride returns its input.
        /// </summary>
        private WidgetArrangementContainer _container;

        protected override Size MeasureOverride(Size availableSize)
        {
            // WPF rejects an infinite desired size, so Sanitized turns any infinite dimension into
            // 0.
            return Sanitized(MeasureOverrideCore(availableSize));
        }
        private Size MeasureOverrideCore(Size availableSize)
        {
            _container = _measurer.ComputePanelContainer(this, availableSize);
            if (_container == null)
            {
                // No children, or a column count of 0, leaves no plan; the available size comes
                // back and Sanitized zeroes any infinite part.
                return availableSize;
            }
            var width = Children.Count > 0 ? Children.Cast<FrameworkElement>().Where(e => e != null).Max(e => e.DesiredSize.Width) : 0;
            var height = _container.Columns.Max(e => e.DesiredHeight);

            // Unbounded width asks for one widest-child width per column, e.g. a widest child of
            // 200 in 3 columns desires 600; a bounded width is taken whole.
            var childWidth = double.IsPositiveInfinity(availableSize.Width) ?
                width * _container.DesiredColumnsCount :
                availableSize.Width;
            var childHeight = double.IsPositiveInfinity(availableSize.Height) ?
                height :
                availableSize.Height;

            return new Size(childWidth, childHeight);
        }
        protected override Size ArrangeOverride(Size finalSize)
        {
            if (_container == null)
            {
                return finalSize;
            }
            var width = finalSize.Width;
            var height = 0.0d;
            // Measuring with unbounded width leaves an infinite child width in the plan, so the
            // final width is divided by the column count instead, e.g. 900 across 3 columns gives
            // 300 each.
            var childSize = double.IsInfinity(_container.AvailableChildSize.Width) ?
                new Size(width / _container.DesiredColumnsCount, _container.AvailableChildSize.Height) :
                _container.AvailableChildSize;

            foreach (var column in _container.Columns)
            {
                foreach (var widget in column.Widgets)
                {
                    var arranged = ArrangeChild(
                            widget.Widget,
                            childSize,
                            column.Index,
                            widget.WidgetYPosition);
                    widget.SetArrangementSize(arranged);
                }
            }
            height = _container.Columns.Max(c => c.ArrangedHeight);
            // The panel grows to fit its tallest arranged column but never reports less than the
            // height it was given.
            var finalHeight = double.IsInfinity(finalSize.Height) ?
                height :
                Math.Max(finalSize.Height, height);

            return new Size(width, finalHeight);
        }

        private Size Sanitized(Size availableSize)
        {
            if (!double.IsInfinity(availableSize.Height) && !double.IsInfinity(availableSize.Width))
            {
                return availableSize;
            }
            return new Size(
                double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width,
                double.IsInfinity(availableSize.Height) ? 0 : availableSize.Height);
        }
        private Size ArrangeChild(UIElement child, Size availableChildSize, int desiredColumn, double desiredYPosition)
        {
            // Columns sit side by side from x 0, e.g. column 2 at width 300 starts at x 600; each
            // child gets the full column width and its own desired height.
            var offset = desiredColumn * availableChildSize.Width;
            var size = new Size(availableChildSize.Width, child.DesiredSize.Height);
            child.Arrange(new Rect(new Point(offset, desiredYPosition), size));
            return new Size(child.RenderSize.Width, child.DesiredSize.Height);
        }
    }
    namespace Internals
    {
        internal class WidgetArrangementMeasurer
        {
            internal WidgetArrangementContainer ComputePanelContainer(NewspapperArrangingWidgetsPanel panel, Size availableSize)
            {
                // Zero comes from having no children or from a threshold value or MinColumnsCount
                // of 0; the null plan tells the panel there is nothing to lay out.
                var columnsCount = GetDesiredColumnsCount(panel, availableSize.Width);
                if (columnsCount == 0)
                {
                    return null;
                }
                var availableChildSize = GetAvailableChildSize(availableSize, columnsCount);

                // Children are measured here first because GetColumns reads each DesiredSize; the
                // foreach cast requires every child to be a FrameworkElement.
                foreach (FrameworkElement child in panel.Children)
                {
                    child.Measure(availableChildSize);
                }

                var columns = GetColumns(panel, columnsCount);

                return new WidgetArrangementContainer(columnsCount, availableChildSize, columns);
            }
            private WidgetArrangementColumn[] GetColumns(NewspapperArrangingWidgetsPanel panel, int desiredColumnsCount)
            {
                if (desiredColumnsCount <= 0)
                {
                    return new WidgetArrangementColumn[0];
                }
                var columnsList = new List<WidgetArrangementColumn>();
                // Target height per column: the sum of all desired heights divided by the column
                // count.
                var averageColumnSize = (panel.Children.Count > 0 ? 
                    panel.Children.Cast<FrameworkElement>().Where(e => e != null).Sum(e => e.DesiredSize.Height) 
                    : 0) / desiredColumnsCount;
                var columnSizeSummator = 0d;
                var columnWidgetsList = new List<WidgetArrangement>();
                for (int i = 0; i < panel.Children.Count; i++)
                {
                    var child = panel.Children[i] as FrameworkElement;
                    // The test value is the child's vertical midpoint within the column, less 16.
                    var columnHeightComparisionSource = columnSizeSummator + (child.DesiredSize.Height / 2) - 16;
                    // A new column starts only when the current one already has a widget, the test
                    // value reaches the target and the last column is not yet open; after that,
                    // every remaining child joins the last column. Heights 100, 100, 100 in 2
                    // columns give a target of 150: the second child tests 100+50-16=134 and stays
                    // at y 100, while the third tests 234 and opens column 1 at y 0.
                    if (
                        NoneWidget(columnWidgetsList) ||
                        FitsIntoColumn(columnHeightComparisionSource, averageColumnSize) ||
                        columnsList.Count == desiredColumnsCount - 1)
                    {
                        // WidgetYPosition is the column height above this child, so widgets stack
                        // without gaps.
                        columnWidgetsList.Add(new WidgetArrangement(i, columnSizeSummator, child));
                        columnSizeSummator += child.DesiredSize.Height;
                        continue;
                    }
                    // The finished column takes the next index, and the child that did not fit
                    // begins the new one at y 0.
                    columnsList.Add(new WidgetArrangementColumn(columnsList.Count, columnWidgetsList.ToArray()));
                    columnWidgetsList.Clear();
                    columnWidgetsList.Add(new WidgetArrangement(i, 0, child));

                    columnSizeSummator = child.DesiredSize.Height;
                }
                // Fewer columns than requested can result: heights 10 and 10 in 2 columns give a
                // target of 10 and a test value of -1 for the second child, so both share column
                // 0, yet each column is still laid out at half the width.
                if (columnWidgetsList.Any())
                {
                    columnsList.Add(new WidgetArrangementColumn(columnsList.Count, columnWidgetsList.ToArray()));
                }

                return columnsList.ToArray();
            }
            private bool ItsLastElementAndLastColumnIsEmpty(int widgetIndex, int count, List<WidgetArrangementColumn> columnsList)
            {
                return widgetIndex == count - 1 && columnsList.Count == count - 1;
            }
            private bool NoneWidget(List<WidgetArrangement> columnWidgetsList)
            {
                return !columnWidgetsList.Any();
            }
            private bool FitsIntoColumn(double columnHeightComparisionSource, double averageColumnSize)
            {
                return columnHeightComparisionSource < averageColumnSize;
            }
            private Size GetAvailableChildSize(Size availableSize, int columnsCount)
            {
                return new Size(availableSize.Width / columnsCount, availableSize.Height);
            }
            private int GetDesiredColumnsCount(NewspapperArrangingWidgetsPanel panel, double availableWidth)
            {
                // Thresholds are checked in list order and the first below the width wins,
                // otherwise MinColumnsCount applies; the count is capped at the number of
                // children, e.g. a Value of 4 with 3 children gives 3.
                var th = panel.Threesholds.FirstOrDefault(t => t.Threeshold < availableWidth);
                return Math.Min(panel.Children.Count, th?.Value ?? panel.MinColumnsCount);
            }
        }
        /// <summary>
        /// Holds one measure pass's result: the column count, the size each child was measured
        /// with, and the column split.
        /// </summary>
        internal class WidgetArrangementContainer
        {
            public int DesiredColumnsCount { get; }
            public Size AvailableChildSize { get; }
            public WidgetArrangementColumn[] Columns { get; }

            public WidgetArrangementContainer(int columnsCount, Size availableChildSizes, WidgetArrangementColumn[] columns)
            {
                DesiredColumnsCount = columnsCount;
                AvailableChildSize = availableChildSizes;
                Columns = columns;
            }
        }
        /// <summary>
        /// One child's place: its child index, its top y within its column, and the size recorded
        /// when it was last arranged.
        /// </summary>
        internal class WidgetArrangement
        {
            public int WidgetIndex { get; }
            public double WidgetYPosition { get; }
            public FrameworkElement Widget { get; }
            public Size ArrangementSize
            {
                get; private set;
            }

            public WidgetArrangement(int widgetIndex, double yPosition, FrameworkElement widget)
            {
                WidgetIndex = widgetIndex;
                WidgetYPosition = yPosition;
                Widget = widget;
            }

            internal void SetArrangementSize(Size arranged)
            {
                ArrangementSize = arranged;
            }
        }
        internal class WidgetArrangementColumn
        {
            public WidgetArrangement[] Widgets { get; private set; }
            public int Index { get; }
            /// <summary>
            /// Read by MeasureOverrideCore to find the tallest column.
            /// </summary>
            public double DesiredHeight
            {
                get => Widgets?.Sum(w => w.Widget.DesiredSize.Height) ?? 0;
            }
            /// <summary>
            /// Sums the sizes from SetArrangementSize, so it is zero for widgets not yet arranged.
            /// </summary>
            public double ArrangedHeight
            {
                get => Widgets?.Sum(w => w.ArrangementSize.Height) ?? 0;
            }

            public WidgetArrangementColumn(int index, params WidgetArrangement[] widgets)
            {
                Widgets = widgets;
                Index = index;
            }

            /// <summary>
            /// Builds a new array of the current widgets followed by the given ones, treating null
            /// on either side as empty.
            /// </summary>
            internal void AddWidgets(params WidgetArrangement[] columnWidgetsList)
            {
                var source = Widgets ?? new WidgetArrangement[0];
                var list = columnWidgetsList ?? new WidgetArrangement[0];
                Widgets = source?.Concat(list).ToArray();
            }
        }
    }
}
