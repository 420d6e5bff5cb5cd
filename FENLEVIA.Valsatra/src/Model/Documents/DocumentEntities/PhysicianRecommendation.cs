/*
 * Physician recommendation values: should rest, or can walk.
 */
namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public enum PhysicianRecommendation
    {
        ShouldRest,
        CanWalk
    }
}
