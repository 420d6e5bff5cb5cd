/*
 * A log record whose five properties each raise a change notification only when the assigned value
 * differs from the current one. The parameterless ToString passes a width of 50 to the overload,
 * which builds a single text line in a StringBuilder.
 */
using System;
using System.Text;
using FENLEVIA.Common.Utils;

namespace FENLEVIA.Common.Logs
{
  public class LogEntry : ComponentBase
  {
    #region DateTime (DateTime)
    private DateTime _dateTime;
    public DateTime DateTime { get { return _dateTime; } set { if (_dateTime != value) { _dateTime = value; this.RaisePropertyChanged("DateTime"); } } }
    #endregion
    #region Level (LogLevel)
    private LogLevel _level;
    public LogLevel Level { get { return _level; } set { if (_level != value) { _level = value; this.RaisePropertyChanged("Level"); } } }
    #endregion
    #region Source (String)
    private String _source;
    public String Source { get { return _source; } set { if (_source != value) { _source = value; this.RaisePropertyChanged("Source"); } } }
    #endregion
    #region Message (String)
    private String _message;
    public String Message { get { return _message; } set { if (_message != value) { _message = value; this.RaisePropertyChanged("Message"); } } }
    #endregion
    #region LogInfo (LogInfo)
    private LogInfo _logInfo;
    public LogInfo LogInfo { get { return _logInfo; } set { if (_logInfo != value) { _logInfo = value; this.RaisePropertyChanged("LogInfo"); } } }
    #endregion
    public override string ToString()
    {
      // The default source column width is 50.
      var result = this.ToString(50);
      return result;
    }
    /// <summary>
    /// Parts appear in a fixed order: date, source, level, message. The LogInfo flags pick which
    /// ones, and three spaces separate them, with none before the first.
    /// </summary>
    public string ToString(int sourceLength)
    {
      var result = new StringBuilder();
      // Whether a part gets the separator depends only on the builder being non-empty, so with
      // Source and Message set, the line starts with the source column.
      if (this.LogInfo.HasFlag(LogInfo.DateTime))
        result.AppendFormat("{0}{1:dd/MM/yyyy HH:mm:ss.fff}", result.Length == 0 ? "" : "   ", DateTime);
      if (this.LogInfo.HasFlag(LogInfo.Source))
        result.AppendFormat("{0}{1}", result.Length == 0 ? "" : "   ", Source.PadAndCutRight(sourceLength));
      if (this.LogInfo.HasFlag(LogInfo.Level))
        result.AppendFormat("{0}{1}", result.Length == 0 ? "" : "   ", Level.ToShortString());
      if (this.LogInfo.HasFlag(LogInfo.Message))
        result.AppendFormat("{0}{1}", result.Length == 0 ? "" : "   ", Message?.RemoveWrapCharacters().RemoveMultipleSpaces());
      // With no flags set, the result is an empty string.
      return result.ToString();
    }
  } // class LogEntry
} // namespace
