/*
 * Templated icon control that holds which icon to show and a contour thickness. All drawing comes
 * from the default style keyed by this type, registered in the static constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    public class MpIcon : Control
    {
        /// <summary>
        /// Registered without metadata, so the thickness defaults to 0 and Icon to the default
        /// value of Icons until they are set.
        /// </summary>
        public static readonly DependencyProperty ContourThicknessProperty =
            DependencyProperty.Register(nameof(ContourThickness), typeof(double), typeof(MpIcon));

        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(nameof(Icon),
            typeof(Icons), typeof(MpIcon));

        public double ContourThickness
        {
            get => (double) GetValue(ContourThicknessProperty);
            set => SetValue(ContourThicknessProperty, value);
        }

        public Icons Icon
        {
            get => (Icons) GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        static MpIcon() => DefaultStyleKeyProperty.OverrideMetadata(typeof(MpIcon),
            new FrameworkPropertyMetadata(typeof(MpIcon)));
    }
}
