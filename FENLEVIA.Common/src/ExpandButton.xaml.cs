/*
 * Draws an expand button whose fill reflects IsActive: black when active, light gray when not, and
 * green while the mouse is over an active button. Changing IsActive swaps the cursor between hand
 * and arrow and repaints immediately. ZOrder is kept as a plain value for callers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FENLEVIA.Common
{
    /// <summary>
    /// Interaction logic for ExpandButton.xaml
    /// </summary>
    public partial class ExpandButton : UserControl
    {
        private bool _isActive = false;
        public bool IsActive { get { return _isActive; } set { _isActive = value; if (value) { this.Cursor = Cursors.Hand; } else { this.Cursor = Cursors.Arrow; } SetColor(); } }
        private int _zOrder = 0;
        public int ZOrder { get { return _zOrder; } set { _zOrder = value; } }
        public ExpandButton()
        {
            InitializeComponent();
            SetColor();
        }
        #region Control Events
        private void EventGrabber_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }
        private void EventGrabber_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hover has no effect while inactive, so a disabled button stays light gray.
            if (_isActive)
            {
                ButtonColor.Fill = System.Windows.Media.Brushes.Green;
            }
        }
        private void EventGrabber_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            SetColor();
        }
        #endregion
        #region Internals
        /// <summary>
        /// Shared by the constructor, the IsActive setter and mouse leave, so the resting fill
        /// always matches the current IsActive value.
        /// </summary>
        private void SetColor()
        {
            if (IsActive)
            {
                ButtonColor.Fill = System.Windows.Media.Brushes.Black;
            }
            else
            {
                ButtonColor.Fill = System.Windows.Media.Brushes.LightGray;
            }
        }
        #endregion
    }
}
