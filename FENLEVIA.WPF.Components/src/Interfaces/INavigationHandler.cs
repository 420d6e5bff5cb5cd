/*
 * Navigation callback contract that is told after a navigation and is asked, through bool tasks,
 * whether a navigation or a modal may go ahead.
 */
using System.Threading.Tasks;

namespace FENLEVIA.WPF.Components.Interfaces
{
  public interface INavigationHandler
  {
    Task Navigated(IPage target);
    Task<bool> NavigationRequested(IPage target);
    Task<bool> ModalRequested(IPage target);
  }
}
