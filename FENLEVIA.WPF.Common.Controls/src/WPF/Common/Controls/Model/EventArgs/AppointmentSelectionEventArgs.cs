/*
 * Describes a time span inside some container object; End and IsValid are worked out from Start
 * and Duration on every read.
 */
using System;

namespace FENLEVIA.WPF.Common.Controls.Model.EventArgs
{
    public class AppointmentSelectionEventArgs
    {
        public TimeSpan Start { get; private set; }
        public TimeSpan Duration { get; private set; }
        public TimeSpan End => Start.Add(Duration);
        public object Container { get; private set; }

        /// <summary>
        /// False for a zero or negative duration, e.g. Start 09:00 with Duration 0 gives End 09:00.
        /// </summary>
        public bool IsValid => End > Start;

        public AppointmentSelectionEventArgs(TimeSpan start, TimeSpan duration, object container)
        {
            Start = start;
            Duration = duration;
            Container = container;
        }
    }
}
