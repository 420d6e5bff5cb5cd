/*
 * Formats each log call as one text or CSV line, then hands the line and a target path to the
 * subclass's WriteLogLine. The path is built from the owner's name and the entry's date, with the
 * hour added if set, so a new file starts each day or each hour. When Archives and MaxSizeMB are
 * both set, a running byte count of the current file decides when to rotate it. RenameFile then
 * shifts the numbered archives up before the line is written.
 */
using System;
using System.IO;
using System.Text;
using FENLEVIA.Common.Utils;

namespace FENLEVIA.Common.Logs
{
    public abstract class TextFileWriter : FileWriter
    {
        #region Public
        public TextFileWriter(Logger owner, string logPath) : this(owner, logPath, TextLogFileExtension.Txt) { }

        public TextFileWriter(Logger owner, string logPath, TextLogFileExtension extension) : base(owner, logPath)
        {
            Extension = extension;

            // SourceLength is the column width for the source in plain lines; MaxMessageLength
            // caps the message length.
            SourceLength = 77;
            MaxMessageLength = 5000;

            Encoding = Encoding.UTF8;

            FileNameDateSeparator = true;

            FieldsSeparator = " | ";

            ChangePeriod = LogFileChangePeriod.Day;
        }

        public TextLogFileExtension Extension { get; private set; }
        public LogFileChangePeriod ChangePeriod { get; set; }
        public int SourceLength { get; set; }
        public int MaxMessageLength { get; set; }
        public Encoding Encoding { get; set; }
        public bool FileNameDateSeparator { get; set; }
        public string FieldsSeparator { get; set; }
        #endregion

        #region Protected
        private string ExtensionString
            => Extension switch
                {
                    TextLogFileExtension.Txt => "txt",
                    TextLogFileExtension.Log => "log",
                    TextLogFileExtension.Csv => "csv",
                    _ => throw new NotImplementedException(Extension.ToString())
                };

        private string _filePath = null;
        private long _fileLength = 0;

        /// <summary>
        /// Setting Encoding to null falls back to UTF-8 when counting bytes.
        /// </summary>
        protected Encoding EncodingValue => Encoding ?? Encoding.UTF8;

        protected abstract void WriteLogLine(string filePath, string logLine);

        private void WriteLogLine(LogData logData, LogLevel level, string source, string message)
        {
            message = message.RemoveWrapCharacters();
            // With the default 5000, a 6000-character message keeps its first 5000 characters plus
            // "...", which is 5003 in all; a value of zero or less turns the cut off.
            if (MaxMessageLength > 0 && message.Length > MaxMessageLength)
                message = message.Substring(0, MaxMessageLength) + "...";

            var logLine = new StringBuilder();

            if (Extension == TextLogFileExtension.Csv)
                BuildCsvLine(logLine, logData, level, source, message);
            else
                BuildLogLine(logLine, logData, level, source, message);

            // The path comes from the entry's own time, not the clock, so each entry goes to the
            // file of the period when it was logged.
            var filePath = TextFilePath(logData.DateTime);

            // Rotation runs before writing, so a line that would push the file past the limit goes
            // into a fresh file.
            RenameFiles(filePath, logLine.ToString());

            WriteLogLine(filePath, logLine.ToString());
        }

        /// <summary>
        /// CSV fields are joined with FieldsSeparator and are not padded, unlike BuildLogLine.
        /// </summary>
        private void BuildCsvLine(StringBuilder logLine, LogData logData, LogLevel level, string source, string message)
        {
            if (LogInfo.HasFlag(LogInfo.DateTime))
            {
                logLine.Append(logData.DateTime.ToLogString());
                logLine.Append(FieldsSeparator);
            }

            if (LogInfo.HasFlag(LogInfo.Source))
            {
                logLine.Append(source);
                logLine.Append(FieldsSeparator);
            }

            if (LogInfo.HasFlag(LogInfo.Thread))
            {
                logLine.Append("Thread ID: ");
                logLine.Append(logData.ThreadID);
                logLine.Append(FieldsSeparator);
            }

            if (LogInfo.HasFlag(LogInfo.Level))
            {
                logLine.Append(level.ToShortString());
                logLine.Append(FieldsSeparator);
            }

            if (LogInfo.HasFlag(LogInfo.Message))
                logLine.Append(message);
        }

        private void BuildLogLine(StringBuilder logLine, LogData logData, LogLevel level, string source, string message)
        {
            if (LogInfo.HasFlag(LogInfo.DateTime))
            {
                logLine.Append(logData.DateTime.ToLogString());
                logLine.Append(FieldsSeparator);
            }

            if (LogInfo.HasFlag(LogInfo.Source))
            {
                // PadAndCutRight fits each value to a set width (source 77 by default, thread 9,
                // level 10) so the columns line up.
                logLine.Append(source.PadAndCutRight(SourceLength));
                logLine.Append(FieldsSeparator);
            }

            if (LogInfo.HasFlag(LogInfo.Thread))
            {
                logLine.Append("Thread ID: ");
                logLine.Append(logData.ThreadID.ToString().PadAndCutRight(9));
                logLine.Append(FieldsSeparator);
            }

            if (LogInfo.HasFlag(LogInfo.Level))
            {
                logLine.Append(level.ToShortString().PadAndCutRight(10));
                logLine.Append(FieldsSeparator);
            }

            if (LogInfo.HasFlag(LogInfo.Message))
                logLine.Append(message);
        }

        private string TextFilePath(DateTime dateTime)
        {
            string now = dateTime.ToDateStampString();
            // For hour 7 the stamp gets "07" added, so each hour has its own file.
            if (ChangePeriod == LogFileChangePeriod.Hour)
                now = "{0}{1:D2}".FormatArgs(now, dateTime.Hour);
            // The file name is the owner's name, an optional "_", the stamp and the extension.
            var result = Path.Combine(LogPath, "{0}{1}{2}.{3}".FormatArgs(Owner.Name, FileNameDateSeparator ? "_" : string.Empty, now, ExtensionString));
            return result;
        }

        private void RenameFiles(string filePath, string logLine)
        {
            if (Archives > 0 && MaxSizeMB != 0)
            {
                // The byte count is read from disk only when the target path changes, for example
                // at a new day, and is then kept in memory.
                if (filePath != _filePath)
                    _fileLength = File.Exists(filePath) ? new FileInfo(filePath).Length : 0;
                _filePath = filePath;

                // The limit is in decimal megabytes: MaxSizeMB 5 means 5,000,000 bytes, counted
                // with EncodingValue.
                if ((_fileLength += EncodingValue.GetBytes(logLine).Length) > MaxSizeMB * Math.Pow(10, 6))
                {
                    RenameFile(filePath, 1);
                    _fileLength = 0;
                }
            }
        }

        protected virtual void RenameFile(string filePath, int index)
        {
            // The index width is the digit count of Archives, so with 10 archives the indexes run
            // from "01" to "10".
            var indexLength = Archives.ToString().Length;

            // Trace with Archives 10: "name.txt" at index 1 becomes "name_01.txt". If that file
            // exists, it is first moved to index 2, where removing the extension and the last
            // three characters ("_01") gives back "name", and so "name_02.txt".
            var newPath = filePath.TrimEnd(ExtensionString).TrimEnd('.');
            if (index > 1)
                newPath = newPath.Left(newPath.Length - indexLength - 1);
            newPath = "{0}_{1}.{2}".FormatArgs(newPath, index.ToString().PadLeft(indexLength, '0'), ExtensionString);

            if (File.Exists(newPath))
            {
                // The chain stops at Archives: the file already at that index is deleted, so the
                // one below can take its place.
                if (index == Archives)
                    File.Delete(newPath);
                else
                    RenameFile(newPath, index + 1);
            }

            // Moves happen from the highest index down as the recursion unwinds, so no existing
            // file is written over.
            File.Move(filePath, newPath);
        }

        protected override string ArchiveSearchPattern
        {
            get
            {
                // The wildcard after the owner's name and separator matches daily, hourly and
                // numbered archive files, so pruning covers all of them.
                var result = "{0}{1}*.{2}".FormatArgs(Owner.Name, FileNameDateSeparator ? "_" : string.Empty, ExtensionString);
                return result;
            }
        }

        protected override void InternalError(LogData logData, string source, Exception exception) => WriteLogLine(logData, LogLevel.Error, source, exception.ToString());
        protected override void InternalError(LogData logData, string source, string message) => WriteLogLine(logData, LogLevel.Error, source, message);
        protected override void InternalWarning(LogData logData, string source, string message) => WriteLogLine(logData, LogLevel.Warning, source, message);
        protected override void InternalInfo(LogData logData, string source, string message) => WriteLogLine(logData, LogLevel.Info, source, message);
        protected override void InternalVerbose(LogData logData, string source, string message) => WriteLogLine(logData, LogLevel.Verbose, source, message);
        #endregion
    }
}
