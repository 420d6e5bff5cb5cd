/*
 * Navigator contract that registers and removes navigation handlers and offers page navigation,
 * dialogs returning a nullable bool, and separate windows.
 */
using System.Threading.Tasks;

namespace FENLEVIA.WPF.Components.Interfaces
{
  public interface INavigator
  {
    void AddHandler(INavigationHandler handler);
    void RemoveHandler(INavigationHandler handler);

    Task<bool> Navigate(IPage page);
    bool? RequestDialog(IPage page);
    void RequestWindow(IPage page);
  }
}
