/*
 * Static helpers for file work: date-stamped file names, copying and joining files, deleting files
 * past an age, reading lines forwards or backwards, appending lines, and reading a file's version
 * or MD5 hash. Backward reading rests on ReadLineFromEOF, which keeps a per-stream resume position
 * in a weak table between calls, and ReversalReadFileLines and ReadLastNotEmptyLine drive it.
 * Overloads of NonLockingCopy and DeleteOldFiles forward to the fullest overload with default
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Text;

namespace FENLEVIA.Common.Utils
{
    public static class FileUtils
    {
        #region Date&Time FileName

        /// <summary>
        /// Removes leading dots from the extension, and the final TrimEnd drops the dot left when
        /// the extension is empty, so "log" with ".txt" gives log_&lt;stamp&gt;.txt and with ""
        /// gives log_&lt;stamp&gt;.
        /// </summary>
        public static string DateFileName(string prefix, DateTime dateTime, string extension)
        {
            var result = $"{prefix}_{dateTime.ToDateStampString()}.{extension.TrimStart('.')}".TrimEnd('.');
            return result;
        }

        public static string DateTimeFileName(string prefix, DateTime dateTime, string extension)
        {
            var result = $"{prefix}_{dateTime.ToTimeStampString(true)}.{extension.TrimStart('.')}".TrimEnd('.');
            return result;
        }

        /// <summary>
        /// The regex runs only after the prefix check passes and is not anchored, so the
        /// underscore, eight digits, one character and extension may appear anywhere in the name.
        /// </summary>
        public static bool MatchDateFileName(string fileName, string prefix, string extension)
        {
            var result = !fileName.IsNullOrEmpty() && fileName.StartsWith(prefix);
            result = result && new Regex($"{@"[_]\d{8}"}.{extension.TrimStart('.')}").IsMatch(fileName);

            return result;
        }

        #endregion


        #region File Copy & Join

        /// <summary>
        /// Overwrite is false, so an existing destination makes it throw.
        /// </summary>
        public static void NonLockingCopy(string sourceFileName, string destFileName)
        {
            NonLockingCopy(sourceFileName, destFileName, false);
        }

        /// <summary>
        /// Reads through a stream shared for read and write and writes a fresh stream rather than calling File.Copy;
        /// with overwrite false an existing destination is rejected before anything is opened.
        /// </summary>
        public static void NonLockingCopy(string sourceFileName, string destFileName, bool overwrite)
        {
            if (!File.Exists(sourceFileName))
                throw new ArgumentException("Source file does not exist", nameof(sourceFileName));

            if (!overwrite && File.Exists(destFileName))
                throw new ArgumentException("Destination file already exists", nameof(destFileName));

            // FileShare.ReadWrite lets the source open while another process is writing it, and
            // FileMode.Create truncates an existing destination.
            using (var source = File.Open(sourceFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var destination = new FileStream(destFileName, FileMode.Create, FileAccess.Write))
                source.CopyTo(destination);
        }

        /// <summary>
        /// Reopens the result in Append mode for each file, so the first write creates it and
        /// sources land in array order; an empty array creates no file.
        /// </summary>
        public static void JoinFiles(FileInfo[] files, string resultFilePath)
        {
            if (File.Exists(resultFilePath))
                throw new Exception("Result file already exists");

            foreach (var file in files)
            {
                var bytes = File.ReadAllBytes(file.FullName);
                using (var stream = new FileStream(resultFilePath, FileMode.Append))
                    stream.Write(bytes, 0, bytes.Length);
            }
        }

        public static void OpenFile(string filePath)
        {
            Process.Start(filePath);
        }

        #endregion


        #region Read Line

        /// <summary>
        /// Weak keys let a stream be collected without its entry keeping it alive.
        /// </summary>
        private static readonly ConditionalWeakTable<FileStream, StrongBox<long>> reverseReadPositions = new ConditionalWeakTable<FileStream, StrongBox<long>>();

        /// <summary>
        /// Each call returns the line ending at the current position and leaves the stream
        /// positioned just before it, so repeated calls walk the file backwards. When the stream is
        /// not where the previous call left it, a position of 0 means start at the end; 1 means the
        /// first line has already been returned, and the call gives null.
        /// </summary>
        public static string ReadLineFromEOF(this FileStream stream)
        {
            // Only "\n" ends a line, and ASCII decoding turns bytes above 127 into '?'.
            var encoding = System.Text.Encoding.ASCII;
            var typeLine = "\n";
            int byteSize = encoding.GetByteCount(typeLine);
            byte[] byteBuffer = encoding.GetBytes(typeLine);
            StrongBox<long> left;
            // The record lets a resume at position 0 or 1 continue the walk; for "\nab" the first
            // call leaves the stream at 0, and the next still returns the empty first line.
            bool walking = reverseReadPositions.TryGetValue(stream, out left) && left.Value == stream.Position;
            if (!walking && stream.Position == 0)
                stream.Seek(0, SeekOrigin.End);
            else if (!walking && stream.Position == 1)
                return null;

            long oldPosition = stream.Position;
            long countOfLines = (stream.Position / byteSize);
            // The seek lands on oldPosition - i, so for "ab\ncd" read from the end it checks
            // offsets 4 and 3, then finds the newline at 2.
            for (long i = byteSize; i <= countOfLines; i += byteSize)
            {
                long sizeToRead = -(i + stream.Length - oldPosition);
                stream.Seek(sizeToRead, SeekOrigin.End);
                stream.Read(byteBuffer, 0, byteBuffer.Length);
                if (encoding.GetString(byteBuffer) == typeLine)
                {
                    // The read left the position just past the newline, so this takes the i - 1
                    // bytes up to oldPosition, "cd" in the example, then seeks back onto the
                    // newline for the next call.
                    byteBuffer = new byte[oldPosition - stream.Position];
                    stream.Read(byteBuffer, 0, byteBuffer.Length);
                    stream.Seek(sizeToRead, SeekOrigin.End);
                    reverseReadPositions.GetOrCreateValue(stream).Value = stream.Position;
                    return encoding.GetString(byteBuffer).RemoveWrapCharacters();
                }
            }
            // With no newline before oldPosition, the text from offset 0 is the first line; a
            // fresh scan down to offset 0 ends at position 1, and the null path is left for an
            // empty file.
            if (stream.Position == 1 || walking)
            {
                reverseReadPositions.Remove(stream);
                stream.Seek(-stream.Length, SeekOrigin.End);
                byteBuffer = new byte[oldPosition];
                stream.Read(byteBuffer, 0, byteBuffer.Length);
                stream.Seek(-stream.Length + 1, SeekOrigin.End);
                return encoding.GetString(byteBuffer).RemoveWrapCharacters();
            }
            else
            {
                return null;
            }
        }

        #endregion


        #region Utils

        public static string GetFileExtension(string fileName)
        {
            return Path.GetExtension(fileName);
        }

        public static string GetFileNameWithoutExtension(string fileName)
        {
            // Passes the extension length including its dot, 4 for "a.txt", to CutRight.
            var result = fileName.CutRight(Path.GetExtension(fileName).Length);
            return result;
        }

        public static void DeleteOldFiles(string path, int days)
        {
            DeleteOldFiles(path, days, "*");
        }

        public static void DeleteOldFiles(string path, int days, string pattern)
        {
            DeleteOldFiles(path, days, pattern, false);
        }

        public static void DeleteOldFiles(string path, int days, string pattern, bool recursive)
        {
            // A cutoff of 0 days deletes anything last written before this call.
            var dateTimeCompare = DateTime.Now.AddDays(-days);

            Directory.GetFiles(path, pattern).ForEach(file =>
            {
                if (File.GetLastWriteTime(file) < dateTimeCompare)
                {
                    // Attributes are reset first so read-only files can be deleted.
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }
            });

            // Subdirectories get the same cutoff and pattern; directories themselves are never
            // deleted.
            if (recursive)
                Directory.GetDirectories(path).ForEach(sub => 
                    DeleteOldFiles(sub, days, pattern, true));
        }

        /// <summary>
        /// Encoding is detected from byte order marks, and method returning true stops the reading.
        /// </summary>
        public static void ReadFileLines(string filePath, Func<string, bool> method)
        {
            using (var stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (StreamReader r = new StreamReader(stream,true))
                {
                    bool isStop = false;
                    string line = r.ReadLine();
                    while(line != null)
                    {
                        isStop = method(line);
                        if (isStop) { break; }
                        line = r.ReadLine();
                    }
                    r.Close();
                }
            }
        }

        /// <summary>
        /// Same stop rule as ReadFileLines but from last line to first, so a trailing newline
        /// yields an empty line first.
        /// </summary>
        public static void ReversalReadFileLines(string filePath, Func<string, bool> method)
        {
            using (var stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                bool isStop = false;
                string line = stream.ReadLineFromEOF();
                while (line != null)
                {
                    isStop = method(line);
                    if (isStop) { break; }
                    line = stream.ReadLineFromEOF();
                } 
                stream.Close();
            }
        }


        #endregion


        #region Read Last Line

        public static string ReadLastNotEmptyLine(string filePath)
        {
            string result = null;
            // Each visited line is stored and the walk stops at the first non-empty one; an empty
            // file leaves null.
            FileUtils.ReversalReadFileLines(filePath, (x) => {
                result = x;
                return !string.IsNullOrEmpty(x);
            });
            return result;
        }

        #endregion


        #region write file

        public static void AppendLine(string filePath ,string line)
        {
            // AppendAllLines creates a missing file and writes the line followed by a newline.
            File.AppendAllLines(filePath, new string[] { line });
        }

        #endregion

        #region File Version

        public static Version Version(string filePath)
        {
            // FileVersionInfo has no Version member, so this binds to the extension below.
            var result = System.Diagnostics.FileVersionInfo.GetVersionInfo(filePath).Version();
            return result;
        }

        public static Version Version(this FileVersionInfo versionInfo)
        {
            // Uses the four file-version parts, not the product version.
            var result = new Version($"{versionInfo.FileMajorPart}.{versionInfo.FileMinorPart}.{versionInfo.FileBuildPart}.{versionInfo.FilePrivatePart}");
            return result;
        }

        /// <summary>
        /// Any exception, such as a missing or locked file, gives an empty string.
        /// </summary>
        public static string HashVersion(string filePath)
        {
            var result = string.Empty;

            try
            {
                byte[] hash;
                using (var md5 = MD5.Create())
                using (var stream = File.OpenRead(filePath))
                    hash = md5.ComputeHash(stream);
                result = hash.ToHexString('-');
            }
            catch { }

            return result;
        }

        #endregion
    }
}
