/*
 * Shows a text label over a bar filled with a green-to-red horizontal gradient. The split value
 * sets where green starts blending into red, after being clamped and rounded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace FENLEVIA.Common
{
    /// <summary>
    /// Interaction logic for RecordBar.xaml
    /// </summary>
    public partial class RecordBar : UserControl
    {
        private double _splitValue = 0.0;

        public double SplitValue
        {
            get { return _splitValue; }
            set 
            { 
                // SetGradient may rewrite _splitValue, so setting 0.34 reads back as 0.3.
                _splitValue = value; 
                SetGradient(); 
            }
        }

        private string _description;

        public string Description
        {
            get { return _description; }
            set 
            { 
                _description = value;
                BarText.Content = value;
            }
        }

        public RecordBar()
        {
            InitializeComponent();
        }

        private void SetGradient()
        {
            // Special Case Full Red
            if (_splitValue == 2)
            {
                // A value of exactly 2 skips the clamping below and stays 2, with both stops at
                // offset 1.
                Point Start = new Point(0, 1);
                Point End = new Point(0, 1);

                GradientStopCollection gs = new GradientStopCollection();
                GradientStop LeftGradient = new GradientStop(Colors.Green, 1);
                GradientStop RightGradient = new GradientStop(Colors.Red, 1);

                gs.Add(LeftGradient);
                gs.Add(RightGradient);

                LinearGradientBrush gb = new LinearGradientBrush(gs, Start, End);
                CleanBar.Fill = gb;
            }
            else
            {
                // Any other out-of-range value, including a negative one, falls back to 0.5.
                if (_splitValue < 0 || _splitValue > 1)
                {
                    _splitValue = 0.5;
                }

                _splitValue = Math.Round(_splitValue,1);

                // 0.04 rounds to 0 and is lifted to 0.1, so the green stop never sits at offset 0.
                if (_splitValue == 0)
                {
                    _splitValue = 0.1;
                }

                // The fill is solid green up to the split and then blends to red at the right
                // edge; at 0.3, green holds to 30% of the width.
                Point Start = new Point(0, 0.5);
                Point End = new Point(1, 0.5);

                GradientStopCollection gs = new GradientStopCollection();
                GradientStop LeftGradient = new GradientStop(Colors.Green, _splitValue);
                GradientStop RightGradient = new GradientStop(Colors.Red, 1);

                gs.Add(LeftGradient);
                gs.Add(RightGradient);

                LinearGradientBrush gb = new LinearGradientBrush(gs, Start, End);
                CleanBar.Fill = gb;
            }
        }
    }
}
