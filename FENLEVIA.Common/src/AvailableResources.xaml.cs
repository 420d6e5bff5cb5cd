/*
 * Draws a scrolling line graph of this process's private memory use. The constructor records the
 * process name, and WindowLoaded opens a performance counter for it, builds twenty reusable Line
 * segments and starts a timer. Each tick scales the reading to a 0–50 height and picks a colour
 * band. DoAnimation then places the next segment and animates its right end to that height, with
 * _x walking the twenty slots and wrapping.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace FENLEVIA.Common
{
    public partial class AvailableResources : UserControl, IComponentConnector
    {
        /// <summary>
        /// Bytes per mebibyte (1024 × 1024); the tick divides the counter reading by it.
        /// </summary>
        private long _conversion = 1048576;

        private static PerformanceCounter _perfCount;
        private int _x = 0;
        private int _y = 0;
        private DispatcherTimer _uiTimer;
        /// <summary>
        /// Used both as the tick interval and as every segment's animation duration, so a segment
        /// finishes growing just as the next tick starts the following one.
        /// </summary>
        private TimeSpan _ts = TimeSpan.FromSeconds(1.5);
        private Line[] _lines = new Line[20];
        private Boolean _cycleCompleted = false;
        private Brush _lineBrush = Brushes.Yellow;
        private double _ramDouble;
        private DoubleAnimation _segAniX;
        private DoubleAnimation _segAniY;
        private DoubleAnimation _rectAniY;
        private AnimationClock _clockSegX;
        private AnimationClock _clockSegY;
        private string _processName;

        /// <summary>
        /// Constructor
        /// </summary>
        public AvailableResources()
        {
            InitializeComponent();
            Process process = Process.GetCurrentProcess();
            _processName = process.ProcessName; 
        }

        /// <summary>
        /// WindowLoaded event handler.
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">Event arguments.</param>
        private void WindowLoaded(object sender, EventArgs e)
        {
            _perfCount = new System.Diagnostics.PerformanceCounter("Process", "Private Bytes", _processName); 
            for (int i = 0; i < 20; i++)
            {
                Line line = new Line();
                line.Stroke = _lineBrush;
                line.StrokeThickness = 1;
                _lines[i] = line; 
            }
            _uiTimer = new DispatcherTimer();
            _uiTimer.Interval = _ts;
            _uiTimer.Tick += uiTimer_Tick;
            _uiTimer.Start();
        }

        /// <summary>
        /// Timer tick handler
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">Event arguments.</param>
        private void uiTimer_Tick(object sender, EventArgs e)
        {
            _ramDouble = Convert.ToDouble((double)_perfCount.NextValue() / (double)_conversion); 
            // Folds the MiB value into (0, 512], and the next steps map that onto 0–50. Example:
            // 700 MiB becomes 188, then 188/512×100/2 ≈ 18.4, which falls in the orange band.
            while (_ramDouble > 512)
            {
                _ramDouble -= 512; 
            }
            _ramDouble /= 512; 
            _ramDouble *= 100;
            _ramDouble /= 2;
            if (_ramDouble >= 0 && _ramDouble < 16.65)
            {
                _lineBrush = Brushes.DarkGreen;
            }
            else
            {
                if (_ramDouble >= 16.65 && _ramDouble < 33.3)
                {
                    _lineBrush = Brushes.Orange;
                }
                else
                {
                    _lineBrush = Brushes.Red; 
                }
            }
            DoAnimation(); 
            // _y is set only after DoAnimation, so the next segment starts at this tick's height
            // and the line stays joined.
            _y = (int)(_ramDouble);
            _x++;
            // After twenty ticks the slot index wraps, and from then on every Line is already in
            // the panel.
            if (_x == 20)
            {
            	_cycleCompleted = true;
            	_x = 0;
            }
        }

        /// <summary>
        /// Animate the updating bar graph
        /// </summary>
        private void DoAnimation()
        {
        	// The segment starts as a point at the previous height and animates 5 units right to
        	// the new one; 50 minus the value flips it so larger values draw higher.
        	Line line = _lines[_x];      
            line.X1 = _x * 5;
            line.Y1 = 50 - _y;
            line.X2 = _x * 5;
            line.Y2 = 50 - _y;
            line.Stroke = _lineBrush;
            line.StrokeThickness = 1;
     
            // X X2 grow to right
            _segAniX = new DoubleAnimation(
                _x * 5 + 5, new Duration(_ts));
            // Passing null first drops the clock left from this Line's previous cycle before the
            // new one is attached.
            line.ApplyAnimationClock(Line.X2Property, null);
            _clockSegX = _segAniX.CreateClock();
            line.ApplyAnimationClock(Line.X2Property, _clockSegX);
 
            // Y2 move from top to bottom
            _segAniY = new DoubleAnimation(
                50 - _ramDouble, new Duration(_ts));
            line.ApplyAnimationClock(Line.Y2Property, null);
            _clockSegY = _segAniY.CreateClock();
            line.ApplyAnimationClock(Line.Y2Property, _clockSegY);

            _rectAniY = new DoubleAnimation(_y, _ramDouble, new Duration(_ts));

            if (!_cycleCompleted)
            {
                CpuGraphAnimation2d.Children.Insert(0, line);
            }
            else
            {
            	// The Line is removed before being re-inserted at the front because a WPF element
            	// can have only one parent.
            	CpuGraphAnimation2d.Children.Remove(line);
            	CpuGraphAnimation2d.Children.Insert(0, line); ; 
            }
        }

        public void StopTimer()
        {
        	_uiTimer.Stop(); 
        }
        
        public void StartTimer()
        {
        	_uiTimer.Start();
        }
    }
}
