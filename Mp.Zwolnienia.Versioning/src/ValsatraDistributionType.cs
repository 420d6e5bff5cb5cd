/*
 * Distribution kinds None, Dev and Live; None is zero, the enum's default.
 */
namespace Mp.Zwolnienia.Versioning
{
    public enum ValsatraDistributionType
    {
        None = 0, 
        Dev = 1, 
        Live = 2
    }
}
