/*
 * Declares an empty abstract base class with no members of its own.
 */
namespace FENLEVIA.Valsatra.FluentBuilders.Builders
{
    public abstract class BuilderBase
    { }
}
