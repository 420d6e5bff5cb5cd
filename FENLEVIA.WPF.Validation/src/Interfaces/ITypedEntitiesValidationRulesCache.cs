/*
 * Contract for looking up the array of SingleEntityValidator objects that applies to a given
 * instance.
 */
namespace FENLEVIA.WPF.Validation.Interfaces
{
    public interface ITypedEntitiesValidationRulesCache
    {
        DefaultImplementation.SingleEntityValidator[] Get(object instance);
    }
}
