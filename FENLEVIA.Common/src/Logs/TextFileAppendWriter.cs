/*
 * Appends each log line by opening, writing and closing the target file on every call, so no
 * handle stays open between writes.
 */
using System.IO;

namespace FENLEVIA.Common.Logs
{
  public class TextFileAppendWriter : TextFileWriter
  {
    public TextFileAppendWriter(Logger owner, string logPath) : base(owner, logPath)
    { }
    public TextFileAppendWriter(Logger owner, string logPath, TextLogFileExtension extension) : base(owner, logPath, extension)
    { }
    protected override void WriteLogLine(string filePath, string logLine)
    {
      // Resetting attributes to Normal clears read-only so the append cannot fail on it.
      if (File.Exists(filePath)) File.SetAttributes(filePath, FileAttributes.Normal);
      File.AppendAllLines(filePath, new string[] { logLine }, EncodingValue);
    }
  }
}
