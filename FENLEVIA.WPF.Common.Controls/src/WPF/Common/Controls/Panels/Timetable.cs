/*
 * Stacks child elements vertically by time. Each child whose DataContext is an
 * IDrawableAppointment gets a height proportional to its duration and a y offset proportional to
 * its start, both measured from Options.Start and scaled by Options.PxPerMinuteRatio. Setting
 * Options triggers a new measure and arrange.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FENLEVIA.WPF.Common.Controls.Model.Api;

namespace FENLEVIA.WPF.Common.Controls.Panels
{
    public class Timetable : Panel
    {
        /// <summary>
        /// The default is one AppointmentsRenderOptions instance in the metadata, shared by every
        /// Timetable that does not set its own.
        /// </summary>
        public static readonly DependencyProperty OptionsProperty = DependencyProperty.Register(
            "Options",
            typeof(AppointmentsRenderOptions),
            typeof(Timetable),
            new FrameworkPropertyMetadata(
                new AppointmentsRenderOptions(),
                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange));

        public AppointmentsRenderOptions Options
        {
            get => GetValue(OptionsProperty) as AppointmentsRenderOptions;
            set => SetValue(OptionsProperty, value);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            // Container size
            var containerSize = Options.End.Subtract(Options.Start);
            var containerSizeInMinutes = containerSize.TotalMinutes;
            // An End before Start gives zero height without measuring any children.
            if (containerSizeInMinutes < 0)
            {
                return new Size(availableSize.Width, 0);
            }
            // Measure childrens
            foreach (var element in Children)
            {
                var feChild = element as FrameworkElement;
                var appointment = feChild?.DataContext as IDrawableAppointment;
                // Children without an appointment are measured with the whole available size.
                var childSize = appointment == null ?
                    availableSize :
                    new Size(availableSize.Width, appointment.Duration.TotalMinutes * Options.PxPerMinuteRatio);
                feChild.Measure(new Size(childSize.Width, childSize.Height));
            }
            // Desired size
            var width = !double.IsPositiveInfinity(availableSize.Width) ?
                availableSize.Width :
                Children.Cast<FrameworkElement>().Where(e => e != null).Select(e => e.DesiredSize.Width).DefaultIfEmpty(0).Max();
            // E.g. Start 08:00, End 18:00 and a ratio of 2 give 600 minutes, so the panel is 1200
            // pixels tall.
            var height = containerSizeInMinutes * Options.PxPerMinuteRatio;
            return new Size(width, height);
        }
        protected override Size ArrangeOverride(Size finalSize)
        {
            var horizontalOffset = finalSize.Width;
            var verticalOffset = finalSize.Height;
            foreach (var element in Children)
            {
                var child = element as FrameworkElement;
                var appointment = child?.DataContext as IDrawableAppointment;
                // Children without an appointment are left unarranged.
                if (appointment == null)
                {
                    continue;
                }
                var childWidth = horizontalOffset;
                var childSize = new Size(childWidth, appointment.Duration.TotalMinutes * Options.PxPerMinuteRatio);
                // Offset from the timetable start, e.g. an appointment at 09:30 with Start 08:00
                // and ratio 2 sits at y 180.
                var viewPortItemY = appointment.Start.Subtract(Options.Start).TotalMinutes * Options.PxPerMinuteRatio;
                child.Arrange(new Rect(new Point(0, viewPortItemY), childSize));
            }
            // Returns the size it was given, whatever the children occupy.
            return new Size(horizontalOffset, verticalOffset);
        }
    }
}
