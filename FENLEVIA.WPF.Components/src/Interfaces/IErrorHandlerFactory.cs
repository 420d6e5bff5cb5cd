/*
 * Factory contract that produces an IErrorHandler bound to a given IHandleErrors receiver.
 */
namespace FENLEVIA.WPF.Components.Interfaces
{
  public interface IErrorHandlerFactory : IFactory
  {
    IErrorHandler Create(IHandleErrors handler);
  }
}
