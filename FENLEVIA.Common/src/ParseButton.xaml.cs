using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Input;

namespace FENLEVIA.Common
{
    public partial class ParseButton : UserControl, IComponentConnector
    {
        /// <summary>
        /// Stored only; nothing in this class applies it to layout or drawing.
        /// </summary>
        public int ZOrder
        {
            get { return _zOrder; }
            set { _zOrder = value; }
        }
        private bool _isActive = false;
        private int _zOrder = 0;

        /// <summary>
        /// Active buttons show a hand cursor and a black fill; inactive ones show an arrow and
        /// light grey.
        /// </summary>
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;
                if (value)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                }
                SetColor();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParseButton()
        {
            InitializeComponent();
            // Starts inactive, so the initial fill is light grey.
            SetColor(); 
        }

        /// <summary>
        /// MouseMove method
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">EventArgs.</param>
        private void EventGrabber_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// MouseEnter method
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">EventArgs.</param>
        private void EventGrabber_MouseEnter(object sender, MouseEventArgs e)
        {
            // Only active buttons react to hover; cadet blue replaces black until the pointer
            // leaves.
            if (_isActive)
            {
                ButtonColor.Fill = Brushes.CadetBlue;
            }
        }

        /// <summary>
        /// MouseLeave method
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">EventArgs.</param>
        private void EventGrabber_MouseLeave(object sender, MouseEventArgs e)
        {
            // Restores the fill that MouseEnter overwrote.
            SetColor(); 
        }

        /// <summary>
        /// Set the button color
        /// </summary>
        private void SetColor()
        {
            if (IsActive)
                ButtonColor.Fill = Brushes.Black;
            else
                ButtonColor.Fill = Brushes.LightGray;
        }
    }
}
