/*
 * Reads and sets the system time zone by running the timedatectl command, on Linux only. On any
 * other operating system, each accessor throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace FENLEVIA.Common.Utils
{
    public static class TimeZoneUtils
    {
        public static IEnumerable<string> TimeZones
        {
            get
            {
                if (EnvironmentUtils.OperatingSystem == OperatingSystem.Linux)
                {                    
                    List<string> result = new List<string>();

                    using (Process process = new Process())
                    {
                        process.StartInfo.FileName = "timedatectl";
                        process.StartInfo.Arguments = "list-timezones";

                        // Each value the callback receives is added as it is, in the order the
                        // command prints them.
                        ProcessUtils.StartAndWait(process, timeZone => result.Add(timeZone));
                    }

                    return result;
                }

                throw new NotImplementedException(nameof(TimeZones));
            }
        }

        public static string CurrentTimeZone
        {
            get
            {
                if (EnvironmentUtils.OperatingSystem == OperatingSystem.Linux)
                {
                    List<string> result = new List<string>();

                    using (Process process = new Process())
                    {
                        process.StartInfo.FileName = "timedatectl";
                        process.StartInfo.Arguments = "show";

                        // The output holds several "Name=value" lines, so it is split and only the
                        // line starting with "Timezone=" is kept. For example,
                        // "Timezone=Europe/Rome" yields "Europe/Rome".
                        ProcessUtils.StartAndWait(process, output =>
                        {
                            var outputLines = output.SplitLines();
                            var timeZoneLine = outputLines.FirstOrDefault(line => line.StartsWith("Timezone="));
                            if (!timeZoneLine.IsNullOrEmpty()) result.Add(timeZoneLine.Replace("Timezone=", ""));
                        });
                    }

                    // Single throws if no Timezone line was found, or if the callback added more
                    // than one.
                    return result.Single();
                }

                throw new NotImplementedException(nameof(CurrentTimeZone));
            }
            set
            {
                if (EnvironmentUtils.OperatingSystem == OperatingSystem.Linux)
                    Process.Start("timedatectl", "set-timezone \"{0}\"".FormatArgs(value?.Replace("\"", string.Empty)));
                else
                    throw new NotImplementedException("SetTimeZone");
            }
        }
    }
}
