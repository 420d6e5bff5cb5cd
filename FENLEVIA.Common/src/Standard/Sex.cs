/*
 * Sex codes with fixed numeric values; zero, the default value, is Unknown.
 */
namespace FENLEVIA.Common.Standard
{
    public enum Sex
    {
        Unknown = 0,
        Male = 1,
        Female = 2,
        NotDetermined = 3
    }
}
