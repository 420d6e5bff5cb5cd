/*
 * On load, moves keyboard focus to the first focusable element inside its content, provided the
 * content is a loaded, visible FrameworkElement.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    public class MpFocusOnLoaded : ContentControl
    {
        public MpFocusOnLoaded()
        {
            // Keeps this wrapper out of the Tab order, so tabbing goes to its content instead.
            IsTabStop = false;
            Loaded += OnLoaded;
        }
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (Content is FrameworkElement element && element.IsLoaded && element.IsVisible)
            {
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
            }
        }
    }
}
