/*
 * Writes log entries through the TracerX library as dated binary trace files. Each Error, Warning,
 * Info or Verbose call maps to a TracerX TraceLevel and goes to Log, which fetches a TracerX
 * logger named after the source, points its binary and text files at LogPath with names built from
 * the owner's name and the entry date, opens the binary file and writes the message with the entry
 * time in UTC. The file objects are reused across calls and loggers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENLEVIA.Common.Utils;
using TracerX;

namespace FENLEVIA.Common.Logs
{
    public class TracerXWriter : FileWriter
    {
        /// <summary>
        /// _names maps source, then owner name, to the TracerX logger name; it is shared by every
        /// instance and guarded by _lockNames.
        /// </summary>
        private static object _lockNames = new object();
        private static Dictionary<string, Dictionary<string, string>> _names = new Dictionary<string, Dictionary<string, string>>();

        private BinaryFile _binaryFile = new BinaryFile();
        private TextFile _textFile = new TextFile();

        public TracerXWriter(Logger owner, string logPath)
                      : base(owner, logPath)
        {
            TracerX.Logger.StandardData.BinaryFileTraceLevel = TraceLevel.Off;
            TracerX.Logger.StandardData.TextFileTraceLevel = TraceLevel.Off;

            // Defaults of 9999 archives and 50 MB files; Archives is capped at 9999 again before
            // it reaches TracerX.
            Archives = 9999;
            MaxSizeMB = 50;
        }

        protected override string ArchiveSearchPattern
        {
            get { return StringUtils.FormatArgs("{0}_*.tx1", Owner.Name); }
        }

        protected override void InternalError(LogData logData, string source, Exception exception)
        {
            Log(logData, TraceLevel.Error, source, exception.ToString());
        }

        protected override void InternalError(LogData logData, string source, string message)
        {
            Log(logData, TraceLevel.Error, source, message);
        }

        protected override void InternalWarning(LogData logData, string source, string message)
        {
            Log(logData, TraceLevel.Warn, source, message);
        }

        protected override void InternalInfo(LogData logData, string source, string message)
        {
            Log(logData, TraceLevel.Info, source, message);
        }

        protected override void InternalVerbose(LogData logData, string source, string message)
        {
            Log(logData, TraceLevel.Verbose, source, message);
        }

        public override void Dispose()
        {
            base.Dispose();

            if (_binaryFile != null && _binaryFile.IsOpen)
                _binaryFile.Close();
        }

        private void Log(LogData logData, TraceLevel level, string source, string message)
        {
            GetLogger(LogPath, Owner.Name, source, logData.DateTime).Explicit(level, logData.DateTime.ToUniversalTime(), message);
        }

        private TracerX.Logger GetLogger(string path, string name, string source, DateTime dateTime)
        {
            // Gets the TracerX logger for this source, then rebinds its files on every call, so a
            // new entry date moves output to a new file.
            var logger = TracerX.Logger.GetLogger(RenameSource(name, source));

            InitLogger(logger, path, name, dateTime);

            return logger;
        }

        private void InitLogger(TracerX.Logger logger, string path, string name, DateTime dateTime)
        {
            InitBinaryFile(logger, path, name, dateTime);
            InitTextFile(logger, path, name, dateTime);

            // Only binary output is enabled on the logger; the text file is configured but set to
            // Off.
            logger.BinaryFileTraceLevel = TraceLevel.Verbose;
            logger.TextFileTraceLevel = TraceLevel.Off;

            if (!logger.BinaryFile.IsOpen)
                logger.BinaryFile.Open();
        }

        private void InitBinaryFile(TracerX.Logger logger, string path, string name, DateTime dateTime)
        {
            var binaryFileName = FileUtils.DateFileName(name, dateTime, "tx1");

            if (FileUtils.MatchDateFileName(logger.BinaryFile.Name, name, "tx1"))
                _binaryFile = logger.BinaryFile;

            // Rebuilds the file only when the directory changed or the current name does not start
            // with the new name minus its last four characters.
            if (_binaryFile.Directory != path || !_binaryFile.Name.StartsWith(StringUtils.Left(binaryFileName, binaryFileName.Length - 4)))
            {
                if (_binaryFile.IsOpen)
                    _binaryFile.Close();

                _binaryFile.Directory = path;
                _binaryFile.Name = binaryFileName;
                _binaryFile.AppendIfSmallerThanMb = _binaryFile.MaxSizeMb = MaxSizeMB;
                _binaryFile.FullFilePolicy = FullFilePolicy.Roll;
                _binaryFile.Use_00 = false;
            }

            // Caps Archives before the cast to uint, e.g. 12000 becomes 9999.
            _binaryFile.Archives = Archives > 9999 ? 9999 : (uint)Archives;

            logger.BinaryFile = _binaryFile;
        }

        private void InitTextFile(TracerX.Logger logger, string path, string name, DateTime dateTime)
        {
            var textFileName = FileUtils.DateFileName(name, dateTime, "txt");

            if (FileUtils.MatchDateFileName(logger.TextFile.Name, name, "txt"))
                _textFile = logger.TextFile;

            // Unlike the binary file, the text file must match its exact name, and a new TextFile
            // object replaces it when it differs.
            if (_textFile.Directory != path || _textFile.Name != textFileName)
            {
                if (_textFile.IsOpen)
                    _textFile.Close();

                _textFile = new TextFile();
                _textFile.Directory = path;
                _textFile.Name = textFileName;
                _textFile.AppendIfSmallerThanMb = _textFile.MaxSizeMb = MaxSizeMB;
                _textFile.FullFilePolicy = FullFilePolicy.Roll;
                _textFile.Use_00 = false;
            }

            _textFile.Archives = Archives > 9999 ? 9999 : (uint)Archives;

            logger.TextFile = _textFile;
        }

        /// <summary>
        /// Returns the TracerX logger name for a source within an owner. The first owner using a
        /// source gets the plain source, each later one gets the source with a count, e.g. owners A
        /// then B logging from Net get "Net" and "Net (2)". Entries never leave the map, so a given
        /// owner and source always get the same name.
        /// </summary>
        private static string RenameSource(string name, string source)
        {
            lock (_lockNames)
            {
                if (!_names.ContainsKey(source))
                    _names.Add(source, new Dictionary<string, string>());

                if (!_names[source].ContainsKey(name))
                {
                    _names[source].Add(name, source);

                    if (_names[source].Count > 1)
                        _names[source][name] = StringUtils.FormatArgs("{0} ({1})", source, _names[source].Count);
                }

                return _names[source][name];
            }
        }
    }
}
