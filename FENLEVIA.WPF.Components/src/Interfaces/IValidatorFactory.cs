/*
 * Factory contract that creates an IClassValidator for a given validation host.
 */
using FENLEVIA.WPF.Validation.Interfaces;

namespace FENLEVIA.WPF.Components.Interfaces
{
  public interface IValidatorFactory : IFactory
  {
    IClassValidator Create(IValidationHost host);
  }
}
