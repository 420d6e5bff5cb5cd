namespace FENLEVIA.WPF.Common.Controls.Model.Api
{
    using System;

    /// <summary>
    /// The drawn span of a day and its scale: defaults show the whole day at 1 px per minute.
    /// </summary>
    public class AppointmentsRenderOptions
    {
        public TimeSpan Start { get; private set; } = TimeSpan.Zero;
        public TimeSpan End { get; private set; } = TimeSpan.FromHours(24);
        public double PxPerMinuteRatio { get; private set; } = 1;
    }
}
