/*
 * Draws a button that is light gray with an arrow cursor when inactive and black with a hand
 * cursor when active. Hovering over an active button turns it red, and leaving restores the colour
 * for its state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace FENLEVIA.Common
{
    /// <summary>
    /// Interaction logic for MinimiseButton.xaml
    /// </summary>
    public partial class MinimiseButton : UserControl
    {
        public int ZOrder
        {
            get { return _zOrder; }
            set { _zOrder = value; }
        }

        private Boolean _isActive = false;

        public Boolean IsActive
        {
            get { return _isActive; }
            set
            { 
                // Assigned before SetColor so that SetColor sees the new value.
                _isActive = value; 

                if (value == true)
                {
                    this.Cursor = System.Windows.Input.Cursors.Hand;
                }
                else
                {
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                }

                SetColor();
            }
        }

        private int _zOrder = 0;

        public MinimiseButton()
        {
            InitializeComponent();

            // Paints the starting gray, since no IsActive set has happened yet.
            SetColor();
        }

        private void SetColor()
        {
            if (IsActive == true)
            {
                ButtonColor.Fill = (Brushes.Black);
            }
            else
            {
                ButtonColor.Fill = (Brushes.LightGray);
            }
        }

        private void EventGrabber_MouseMove(object sender, MouseEventArgs e)
        {
            
        }

        private void EventGrabber_MouseEnter(object sender, MouseEventArgs e)
        {
            // Red hover only when active; an inactive button ignores the mouse entering.
            if (_isActive)
            {
                ButtonColor.Fill = Brushes.Red;
            }
        }

        private void EventGrabber_MouseLeave(object sender, MouseEventArgs e)
        {
            // Always resets to the colour for the current state, clearing any red hover.
            SetColor();
        }

    }
}
