using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.WPF.Components.DefaultImplementation
{
  /// <summary>
  /// Hands page requests to the registered handlers, in the order they were added: any handler
  /// can refuse a navigation, and all of them hear where it went.
  /// </summary>
  public class Navigator : INavigator
  {
    private readonly List<INavigationHandler> _handlers = new List<INavigationHandler>();

    public void AddHandler(INavigationHandler handler)
    {
      if (!_handlers.Contains(handler))
        _handlers.Add(handler);
    }

    public void RemoveHandler(INavigationHandler handler)
    {
      _handlers.Remove(handler);
    }

    public async Task<bool> Navigate(IPage page)
    {
      var handlers = _handlers.ToArray();

      foreach (var handler in handlers)
      {
        if (!await handler.NavigationRequested(page))
          return false;
      }

      foreach (var handler in handlers)
        await handler.Navigated(page);

      return true;
    }

    /// <summary>
    /// The handler showing the dialog answers once it has closed; with no handler nothing is shown
    /// and the result is null.
    /// </summary>
    public bool? RequestDialog(IPage page)
    {
      bool? result = null;

      foreach (var handler in _handlers.ToArray())
      {
        result = handler.ModalRequested(page).GetAwaiter().GetResult();
        if (result == false)
          break;
      }

      return result;
    }

    /// <summary>
    /// Shown by the handlers like a dialog, without waiting for its answer.
    /// </summary>
    public void RequestWindow(IPage page)
    {
      foreach (var handler in _handlers.ToArray())
        handler.ModalRequested(page);
    }
  }
}
