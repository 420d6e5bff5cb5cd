/*
 * Enumerates logging options: how often a log file changes, which fields a line shows, severity
 * levels and text file extensions.
 */
using System;

namespace FENLEVIA.Common.Logs
{
    public enum LogFileChangePeriod : byte
    {
        Day = 0,
        Hour = 1
    }

    /// <summary>
    /// Flags: combine fields with |, e.g. DateTime | Message is 0x11.
    /// </summary>
    [Flags]
    public enum LogInfo : byte
    {
        DateTime = 0x01,
        Source = 0x02,
        Level = 0x04,
        Thread = 0x08,
        Message = 0x10
    }

    /// <summary>
    /// Levels rise with verbosity, so None is 0 and Verbose is 4.
    /// </summary>
    public enum LogLevel : int
    {
        None = 0,
        Error = 1,
        Warning = 2,
        Info = 3,
        Verbose = 4
    }

    public enum TextLogFileExtension : byte
    {
        Log = 0,
        Txt = 1,
        Csv = 2
    }
}
