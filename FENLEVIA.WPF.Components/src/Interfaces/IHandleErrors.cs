/*
 * Receiver contract notified asynchronously with a translated message and the exception behind it.
 */
using System;
using System.Threading.Tasks;

namespace FENLEVIA.WPF.Components.Interfaces
{
  public interface IHandleErrors
  {
    Task OnError(string translated, Exception original);
  }
}
