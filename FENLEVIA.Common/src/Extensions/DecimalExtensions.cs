/*
 * Truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2; values beyond Int32 range throw
 * OverflowException.
 */
namespace FENLEVIA.Common.Extensions
{
	public static class DecimalExtensions
	{
		public static int ToInt(this decimal d)
		{
			return decimal.ToInt32(d);
		}
	}
}
