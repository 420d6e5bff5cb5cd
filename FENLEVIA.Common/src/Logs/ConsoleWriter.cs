/*
 * Prints each log call as one console line: time, level code, source and message. Each part
 * appears only when its LogInfo flag is set, and the Thread flag is not used.
 */
using System;
using System.Text;
using FENLEVIA.Common.Utils;

namespace FENLEVIA.Common.Logs
{
    public class ConsoleWriter : LogWriter
    {
        public ConsoleWriter(Logger owner) : base(owner) { }

        private void Log(string level, string source, string message)
        {
            var sb = new StringBuilder();

            // The time printed is when the line is written, not the time held in logData.
            if (LogInfo.HasFlag(LogInfo.DateTime)) sb.Append($"{DateTimeUtils.ToLogString(DateTime.Now)} | ");
            if (LogInfo.HasFlag(LogInfo.Level)) sb.Append($"{level} | ");
            if (LogInfo.HasFlag(LogInfo.Source)) sb.Append($"{source} --> ");
            // A null or empty message leaves the line ending in the source part; otherwise wrap
            // characters are removed.
            if (LogInfo.HasFlag(LogInfo.Message) && !message.IsNullOrEmpty()) sb.Append(message.RemoveWrapCharacters());

            Console.WriteLine(sb);
        }

        protected override void InternalVerbose(LogData logData, string source, string message) => Log("VRB", source, message);
        protected override void InternalInfo(LogData logData, string source, string message) => Log("INF", source, message);
        protected override void InternalWarning(LogData logData, string source, string message) => Log("WRN", source, message);
        protected override void InternalError(LogData logData, string source, string message) => Log("ERR", source, message);
        /// <summary>
        /// Exceptions are turned into a single line so that each entry stays on one console line.
        /// </summary>
        protected override void InternalError(LogData logData, string source, Exception exception) => Log("ERR", source, exception.ToSingleLineString());
    }
}
