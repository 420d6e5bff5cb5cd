/*
 * Validates, builds and parses codabar numbers that carry two check digits, and computes an ITF
 * check digit. A codabar is nine digits, optionally wrapped in one letter at each end (eleven
 * characters). The check digits sit at index 3 and at the last index. CreateCodabar turns seven
 * payload digits into the nine-digit form and ParseCodabar strips them back out. The private
 * check-digit helpers first drop the wrapping letters, so they accept either form.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace FENLEVIA.Common.Utils {
  public static class BarcodesUtils {

    #region Public members

    public const int CodabarLength = 9;

    /// <summary>
    /// Validates barcode string
    /// </summary>
    public static bool IsCodabar(string value) {

      // Null or empty input throws instead of returning false.
      if (StringUtils.IsNullOrEmpty(value)) throw new ArgumentNullException("value");

      bool result = CodabarRegex.IsMatch(value) && CodabarCheckDigit(value);
      return result;
    }

    /// <summary>
    /// Creates a codabar barcode
    /// </summary>
    public static string CreateCodabar(string value) {

      if (value.Length != 7) throw new ArgumentException(StringUtils.FormatArgs("Value {0} is not a valid codabar", value), "value");

      // Zeros are placed where the check digits will go, so the payload digits sit at the same
      // indices the helpers read in a finished codabar. For example, "1234567" becomes
      // "123045670". The first digit is 10-(3*3+2+1*3)%10 = 6 and the second is
      // 10-(7*3+6+5*3+4)%10 = 4, which gives "123645674".
      string processedBarcode = StringUtils.FormatArgs("{0}0{1}0", value.Substring(0, 3), value.Substring(3, 4));

      value = StringUtils.FormatArgs("{0}{1}{2}{3}", value.Substring(0, 3), CodabarCheckDigitI(processedBarcode), value.Substring(3, 4), CodabarCheckDigitII(processedBarcode));

      return value;
    }

    /// <summary>
    /// Parses the codabar
    /// </summary>
    public static string ParseCodabar(string value) {

      if (!IsCodabar(value)) throw new ArgumentException(StringUtils.FormatArgs("Value {0} is not a valid codabar", value), "value");

      // Right(10) drops the leading letter and Left(9) drops the trailing one, leaving the nine
      // digits.
      if (value.Length == 11)
        value = StringUtils.Left(StringUtils.Right(value, 10), CodabarLength);

      // Skips the check digit at index 3 and leaves out the one at index 8, which returns the
      // seven payload digits.
      value = StringUtils.FormatArgs("{0}{1}", value.Substring(0, 3), value.Substring(4, 4));

      return value;
    }

    /// <summary>
    /// Validates the codabar
    /// </summary>
    private static bool CodabarCheckDigit(string value) {

      if (StringUtils.IsNullOrEmpty(value)) throw new ArgumentNullException("value");

      if (value.Length == 11)
        value = StringUtils.Left(StringUtils.Right(value, 10), CodabarLength);

      // Compares the stored digits at index 3 and at the end against freshly computed ones. The
      // computed digits ignore those two positions, so the stored values do not affect them.
      int valueI = StringUtils.ToInt32(value.Substring(3, 1));
      int valueII = StringUtils.ToInt32(StringUtils.Right(value, 1));

      bool result = valueI == CodabarCheckDigitI(value) && valueII == CodabarCheckDigitII(value);
      return result;
    }


    /// <summary>
    /// Returns the first check digit
    /// </summary>
    private static int CodabarCheckDigitI(string value) {

      if (StringUtils.IsNullOrEmpty(value)) throw new ArgumentNullException("value");

      if (value.Length == 11)
        value = StringUtils.Left(StringUtils.Right(value, 10), CodabarLength);

      int result = 10 - (StringUtils.ToInt32(value.Substring(2, 1)) * 3 + StringUtils.ToInt32(value.Substring(1, 1)) + StringUtils.ToInt32(StringUtils.Left(value, 1)) * 3) % 10;
      // When the weighted sum is a multiple of 10, the formula gives 10, which is mapped to 0 to
      // keep a single digit.
      if (result == 10) result = 0;

      return result;
    }

    /// <summary>
    /// Returns the second check digit
    /// </summary>
    private static int CodabarCheckDigitII(string value) {

      if (StringUtils.IsNullOrEmpty(value)) throw new ArgumentNullException("value");

      if (value.Length == 11)
        value = StringUtils.Left(StringUtils.Right(value, 10), CodabarLength);

      int result = 10 - (StringUtils.ToInt32(value.Substring(7, 1)) * 3 + StringUtils.ToInt32(value.Substring(6, 1)) + StringUtils.ToInt32(value.Substring(5, 1)) * 3 + StringUtils.ToInt32(value.Substring(4, 1))) % 10;
      if (result == 10) result = 0;

      return result;
    }

    /// <summary>
    /// Returns ITF check digit
    /// </summary>
    public static string ITFCheckDigit(string value) {

      // Null or empty input returns "0" without any check.
      string result = "0";

      if (!StringUtils.IsNullOrEmpty(value)) {

        if (!StringUtils.IsNumeric(value)) throw new ArgumentException(StringUtils.FormatArgs("Value {0} is not a valid ITF barcode", value), "value");

        int[] any = StringUtils.Reverse(value).ToCharArray().Select(chr => StringUtils.ToInt32(new string(chr, 1))).ToArray();

        // Reversing the string makes index 0 the rightmost digit, so the rightmost digit and every
        // second digit to its left get weight 3. For "123", the reversed digits are 3,2,1, so calc
        // = 2 + (3+1)*3 = 14.
        int oddValue = any.Where((item, index) => index % 2 != 0).Sum();
        int evenValue = any.Where((item, index) => index % 2 == 0).Sum();

        int baseV = 10;
        int calc = oddValue + (evenValue * 3);
        // Takes the last decimal digit of calc, and the final % 10 turns 10 into 0. For 14 the
        // result is (10-4)%10 = 6.
        calc = (baseV - StringUtils.ToInt32(StringUtils.Right(calc.ToString(), 1))) % 10;

        result = calc.ToString();
      }

      return result;
    }

    #endregion

    #region Private

    /// <summary>
    /// Matches exactly nine digits, or nine digits with a single letter before and after them.
    /// </summary>
    private static readonly Regex CodabarRegex = new Regex(@"(^\d{9}$)|(^[a-zA-Z]\d{9}[a-zA-Z]$)", RegexOptions.Compiled);

    #endregion
  }
}
