/*
 * Describes an appointment by a Start and a Duration, both read-only TimeSpan values.
 */
using System;

namespace FENLEVIA.WPF.Common.Controls.Model.Api
{
    public interface IDrawableAppointment
    {
        TimeSpan Start { get; }

        TimeSpan Duration { get; }
    }
}
