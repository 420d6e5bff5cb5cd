/*
 * Base for writers that store logs as files in an existing directory and prune old ones. Every log
 * event of the owner calls ManageArchive. At most once every six hours, it starts a background
 * deletion of files that match the subclass's pattern and are older than ArchiveDaysLength days.
 */
using System;
using FENLEVIA.Common.Utils;

namespace FENLEVIA.Common.Logs
{
    public abstract class FileWriter : LogWriter
    {
        public FileWriter(Logger owner, string logPath) : base(owner)
        {
            // Fails at construction if the directory does not exist.
            if (!System.IO.Directory.Exists(logPath))
                throw new ArgumentException("Logs path '{0}' not found".FormatArgs(logPath), nameof(logPath));

            LogPath = logPath;
            
            Owner.OnLogEvent += (sender, args) => ManageArchive();

            ArchiveDaysLength = 90;
            // Both values start at zero, which leaves size-based rotation off in TextFileWriter.
            Archives = 0;
            MaxSizeMB = 0;
        }
        public string LogPath { get; private set; }

        public int ArchiveDaysLength { get; set; }
        public uint Archives { get; set; }
        public uint MaxSizeMB { get; set; }

        private object _lockObject = new Object();
        private DateTime _lastCheck = DateTime.MinValue;

        protected abstract string ArchiveSearchPattern { get; }
            
        private void ManageArchive()
        {
            // A zero or negative ArchiveDaysLength turns pruning off; since _lastCheck starts at
            // MinValue, the first event runs it.
            if (ArchiveDaysLength > 0)
                _lockObject.LockedInvoke(() =>
                {
                    if (_lastCheck < DateTime.Now.AddHours(-6))  // Each 6 hours
                    {
                        _lastCheck = DateTime.Now;
                        ThreadingUtils.InvokeAsync(() =>
                        {
                            // A failed deletion is ignored, and the next attempt comes six hours
                            // later.
                            try { FileUtils.DeleteOldFiles(LogPath, ArchiveDaysLength, ArchiveSearchPattern); }
                            catch {}
                        });
                    }
                });
        }
    }
}
