/*
 * Draws an ellipse whose fill and cursor show whether it is active: black with a hand cursor when
 * active, light gray with an arrow when not. Hovering an active button turns it dark gray, and
 * leaving restores the state color through SetColor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace FENLEVIA.Common
{
    /// <summary>
    /// Interaction logic for EllipseButton.xaml
    /// </summary>
    public partial class EllipseButton : UserControl
    {
        /// <summary>
        /// Only stored here; nothing in this class reads it.
        /// </summary>
        public int ZOrder
        {
            get { return _zOrder; }
            set { _zOrder = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;

                if (value)
                    this.Cursor = System.Windows.Input.Cursors.Hand;
                else
                    this.Cursor = System.Windows.Input.Cursors.Arrow;

                // Repaints at once, so changing the state while the pointer is over the control
                // replaces any hover color.
                SetColor();
            }
        }

        void SetColor()
        {
            if (IsActive)
                ButtonColor.Fill = Brushes.Black;
            else
                ButtonColor.Fill = Brushes.LightGray;
        }

        private bool _isActive = false;
        private int _zOrder = 0;

        public EllipseButton()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates ButtonColor; the IsActive setter has
            // not run yet, so this paints the initial gray.
            SetColor();
        }

        private void EventGrabber_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        private void EventGrabber_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Inactive buttons get no hover feedback.
            if (_isActive)
                ButtonColor.Fill = Brushes.DarkGray;
        }

        private void EventGrabber_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SetColor();
        }
    }
}
