/*
 * Holds a code in one of two forms, the readable value or the raw encoded string, and derives the
 * other form on read. Only the form set last is stored, and the Raw flag records which one it is.
 * The switch on Format then adds or removes the ITF check digit, or runs the Codabar conversion.
 * Subclasses can change the conversion through ValueToRaw and RawBeforeParsing.
 */
using System;

namespace FENLEVIA.Common.Utils
{
  public class Code
  {
    #region Variables

    private string _rawValue = null;
    private string _value = null;

    #endregion

    #region Constructors

    public Code()
    {
      this.Format = CodeFormat.None;
    }

    #endregion

    #region Properties

    /// <summary>
    /// True after RawValue is set and false after Value is set; each getter stores nothing and
    /// derives its result only when the other form was set last.
    /// </summary>
    protected bool Raw { get; private set; }

    protected virtual string ValueToRaw
    {
      get { return this.Value; }
    }

    public CodeFormat Format { get; set; }

    public virtual bool ITFCheckDigit { get; set; }

    public virtual string RawValue
    {
      get
      {
        string result = _rawValue;

        if (!this.Raw)
        {
          // No raw string was stored, so it is built from the value.
          result = this.ValueToRaw;

          switch (this.Format)
          {
            case CodeFormat.ITF:
              if (ITFCheckDigit)
                result += BarcodesUtils.ITFCheckDigit(result);
              break;
            case CodeFormat.Codabar:
              result = BarcodesUtils.CreateCodabar(result);
              break;
          }
        }

        return result;
      }
      set
      {
        _rawValue = value;

        this.Raw = true;
      }
    }

    public virtual string Value
    {
      get
      {
        string result = _value;

        if (this.Raw)
        {
          result = this.RawBeforeParsing(this.RawValue);

          switch (this.Format)
          {
            case CodeFormat.ITF:
              if (ITFCheckDigit)
              {
                // Compares the last character with the check digit computed from the characters
                // before it, then strips it, so Value returns the code without its digit.
                if (StringUtils.Right(result, 1) != BarcodesUtils.ITFCheckDigit(StringUtils.Left(result, result.Length - 1)))
                  throw new Exception(StringUtils.FormatArgs("ITF check digit not valid ({0})", result));

                result = StringUtils.Left(result, result.Length - 1);
              }
              break;
            case CodeFormat.Codabar:
              result = BarcodesUtils.ParseCodabar(result);
              break;
          }
        }

        return result;
      }
      set
      {
        _value = value;

        this.Raw = false;
      }
    }

    #endregion

    #region Protected methods

    protected virtual string RawBeforeParsing(string code)
    {
      return code;
    }

    #endregion
  }
}
