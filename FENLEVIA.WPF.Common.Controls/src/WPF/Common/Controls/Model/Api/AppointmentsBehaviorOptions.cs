/*
 * Holds the minimum, default and maximum appointment durations. Without arguments they are 5
 * minutes, 15 minutes and 24 hours, and nothing outside the class can change them after
 * construction.
 */
namespace FENLEVIA.WPF.Common.Controls.Model.Api
{
    using System;

    public class AppointmentsBehaviorOptions
    {
        public TimeSpan MinAppointmentDuration { get; private set; } = TimeSpan.FromMinutes(5);
        public TimeSpan DefaultAppointmentDuration { get; private set; } = TimeSpan.FromMinutes(15);
        public TimeSpan MaximumAppointmentDuration { get; private set; } = TimeSpan.FromHours(24);

        public AppointmentsBehaviorOptions() { }

        /// <summary>
        /// Stores the three values as given; nothing here compares them with each other.
        /// </summary>
        public AppointmentsBehaviorOptions(TimeSpan minDuration, TimeSpan defaultDuration, TimeSpan maxDuration)
        {
            MinAppointmentDuration = minDuration;
            DefaultAppointmentDuration = defaultDuration;
            MaximumAppointmentDuration = maxDuration;
        }
    }
}
