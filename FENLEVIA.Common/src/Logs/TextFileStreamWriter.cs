/*
 * Keeps one append-mode writer open across calls and reopens it only when the target path changes;
 * AutoFlush pushes each line out at once. The writer is closed before the base class renames a
 * file and on disposal, releasing the handle.
 */
using System.IO;

namespace FENLEVIA.Common.Logs
{
  public class TextFileStreamWriter : TextFileWriter
  {
    public TextFileStreamWriter(Logger owner, string logPath) : base(owner, logPath)
    { }
    public TextFileStreamWriter(Logger owner, string logPath, TextLogFileExtension extension) : base(owner, logPath, extension)
    { }
    private string _filePath;
    private StreamWriter _writer;
    private StreamWriter GetFileWriter(string filePath)
    {
      // A new path closes the old writer before opening the new file.
      if (_writer == null || filePath != _filePath)
      {
        CloseWriter();
        _filePath = filePath;
        if (File.Exists(_filePath)) File.SetAttributes(_filePath, FileAttributes.Normal);
        _writer = new StreamWriter(_filePath, true, EncodingValue);
        _writer.AutoFlush = true;
      }
      return _writer;
    }
    private void CloseWriter()
    {
      if (_writer != null)
      {
        _writer.Close();
        _writer.Dispose();
        _writer = null;
      }
    }
    protected override void RenameFile(string filePath, int index)
    {
      // Must come before the rename, since an open handle on the file can make the rename fail.
      CloseWriter();
      base.RenameFile(filePath, index);
    }
    protected override void WriteLogLine(string filePath, string logLine)
    {
      var writer = GetFileWriter(filePath);
      writer.WriteLine(logLine);
    }
    public override void Dispose()
    {
      CloseWriter();
      base.Dispose();
    }
  }
}
