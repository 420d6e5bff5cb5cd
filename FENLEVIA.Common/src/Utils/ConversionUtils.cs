/*
 * Converts integers to and from base-36 text over the digits and uppercase letters in Chars, and
 * packs sequences of flags into a byte or a 32-bit unsigned integer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Common.Utils
{
  public static class ConversionUtils
  {
    private const string Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

    #region Public methods

    public static string ToBase36String(int value)
    {
      string result = string.Empty;

      int targetBase = 36;
      // Zero or a negative value skips the loop and returns an empty string. For 71, the first
      // pass takes 71 % 36 = 35, 'Z', and the second takes 1, '1', giving "1Z".
      while (value > 0)
      {
        result = Chars[value % targetBase] + result;
        value /= targetBase;
      }

      return result;
    }

    public static int FromBase36String(string value)
    {
      int result = 0;
      int pos = 0;

      string reversed = StringUtils.Reverse(value);
      reversed.ForEach(chr =>
      {
        // Each character's position in Chars is weighted by 36 to the power of its distance from
        // the right. For "1Z": 35*1 + 1*36 = 71.
        result += Chars.IndexOf(chr) * (int)Math.Pow(36, pos);

        pos++;
      });

      return result;
    }

    public static byte ToByte(this IEnumerable<bool> values)
    {
      if (values == null)
        throw new ArgumentNullException(nameof(values));

      bool[] compacted = values.ToArray();

      if (compacted.Length > 8)
        throw new ArgumentOutOfRangeException(nameof(values));

      byte result = 0;

      compacted.ForEach(val =>
      {
        result = result.Bit(val.Index, val.Item);
      });

      return result;
    }

    public static uint ToUint32(this IEnumerable<bool> values)
    {
      if (values == null)
        throw new ArgumentNullException(nameof(values));

      bool[] compacted = values.ToArray();

      if (compacted.Length > 32)
        throw new ArgumentOutOfRangeException(nameof(values));

      // BitConverter.ToUInt32 reads four bytes from index 0 in the platform's byte order, so on a
      // little-endian machine the first eight flags become the lowest byte.
      uint result = BitConverter.ToUInt32(
        compacted.
        GroupBy(8).
        Select(group => group.ToByte()).
        Fill(0, 4).
        ToArray(), 0);

      return result;
    }

    #endregion
  }
}
