/*
 * Consumes a string from the front, so each Get returns the next chunk of up to count characters.
 * From "ABCDE", Get(2) gives "AB" and leaves "CDE".
 */
using System;

namespace FENLEVIA.Common.Utils
{
  public class StringBuffer
  {
    #region Variables

    private string _value;

    #endregion

    #region Constructors

    public StringBuffer(string value)
    {
      _value = value ?? throw new ArgumentNullException(nameof(value));
    }

    #endregion

    #region Methods

    public string Get(int count)
    {
      if (count < 0)
        throw new ArgumentException("Chars count not valid", nameof(count));

      string result = StringUtils.Left(_value, count);
      // When count reaches the remaining length, the buffer empties, and later calls read from an
      // empty string.
      _value = _value.Length <= count ? string.Empty : _value.Substring(count);

      return result;
    }

    #endregion
  }
}
