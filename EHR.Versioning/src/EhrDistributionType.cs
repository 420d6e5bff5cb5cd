/*
 * Distribution kinds for an EHR build: none, development or live.
 */
namespace EHR.Versioning
{
    public enum EhrDistributionType
    {
        None,
        Dev,
        Live
    }
}
