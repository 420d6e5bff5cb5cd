/*
 * Wraps content so that a left-button press followed by enough pointer movement starts a WPF
 * drag-and-drop move carrying DragParameter. Mouse-down records the start point, mouse-move
 * measures the distance from it, and mouse-up, or leaving without the button pressed, clears it.
 * IsDragging is raised before the blocking DoDragDrop call and lowered after it returns. Setting
 * CanDrag to false stops both new start points and drag starts.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FENLEVIA.WPF.Common.Controls.Model;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    public class MpDraggable : ContentControl
    {
        #region Dependency Properties

        /// <summary>
        /// Get or Set DragParameter
        /// </summary>
        public static readonly DependencyProperty DragParameterProperty =
            DependencyProperty.Register(
                $"{nameof(DragParameter)}",
                typeof(object),
                typeof(MpDraggable));

        /// <summary>
        /// Get or Set DragParameter
        /// </summary>
        public object DragParameter
        {
            get => GetValue(DragParameterProperty);
            set => SetValue(DragParameterProperty, value);
        }

        /// <summary>
        /// Set only by this control, true from just before DoDragDrop until it returns; a move
        /// arriving while it is true starts no second drag.
        /// </summary>
        public static readonly DependencyProperty IsDraggingProperty =
            DependencyProperty.Register(
                $"{nameof(IsDragging)}",
                typeof(bool),
                typeof(MpDraggable));
        public bool IsDragging
        {
            get => (bool)GetValue(IsDraggingProperty);
            set => SetValue(IsDraggingProperty, value);
        }

        public static readonly DependencyProperty CanDragProperty =
    DependencyProperty.Register(
        $"{nameof(CanDrag)}",
        typeof(bool),
        typeof(MpDraggable),
            new PropertyMetadata(true));
        public bool CanDrag
        {
            get => (bool)GetValue(CanDragProperty);
            set => SetValue(CanDragProperty, value);
        }

        #endregion

        #region Constructors

        static MpDraggable()
        {
            DefaultStyleKeyProperty
                .OverrideMetadata(
                typeof(MpDraggable),
                new FrameworkPropertyMetadata(
                    typeof(MpDraggable)));
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Press position relative to this control; null means no drag can start until the next
        /// accepted press.
        /// </summary>
        private Point? _startPosition = null;
        #endregion

        /// <summary>
        /// Distance the pointer must travel from the press point before a drag starts; Dragged adds
        /// one to each axis before measuring, so this threshold is reached slightly early.
        /// </summary>
        public double DragStartDelta { get; set; } = 8;
        private object _dragLock = new object();
        public MpDraggable()
        {
            Cursor = Cursors.Hand;
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            if (!CanDrag)
            {
                return;
            }
            _startPosition = e.GetPosition(this);
            base.OnMouseDown(e);
        }

        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            _startPosition = null;
            base.OnMouseDown(e);
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                // While the button is still held, the start point is kept, so the press can still
                // turn into a drag.
                _startPosition = null;
            }
            base.OnMouseLeave(e);
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            if (!CanDrag)
            {
                return;
            }
            if (e.LeftButton == MouseButtonState.Pressed &&
                Dragged(e.GetPosition(this)))
            {
                lock (_dragLock)
                {
                    //guards against a second call (e.g. from a double-click) while a drag is still running

                    if (IsDragging)
                    {
                        //means in this case drag operation is not finished yet
                        return;
                    }
                    e.Handled = true;
                    IsDragging = true;
                }

                // DoDragDrop blocks until the drop completes or is cancelled, so the reset below
                // runs only after the whole operation.
                DragDrop.DoDragDrop(this, new DragDropContainer(DragParameter), DragDropEffects.Move);

                //call it when operation is actually done

                lock (_dragLock)
                {
                    // Clearing the start point means another drag needs a fresh press.
                    _startPosition = null;
                    IsDragging = false;
                }
            }
            base.OnMouseMove(e);
        }

        private bool Dragged(Point point)
        {
            if (!_startPosition.HasValue)
            {
                return false;
            }
            var sp = _startPosition.Value;
            // Example: a press at (0,0) and a move to (5,5) give dX=dY=6 and delta sqrt(72)≈8.49,
            // which starts a drag at the default 8; a move to (5,4) gives sqrt(61)≈7.81 and does
            // not.
            var dX = Math.Abs(point.X - sp.X) + 1;
            var dY = Math.Abs(point.Y - sp.Y) + 1;
            var delta = Math.Sqrt(Math.Pow(dX, 2) + Math.Pow(dY, 2));
            return delta >= DragStartDelta;
        }
    }
}
