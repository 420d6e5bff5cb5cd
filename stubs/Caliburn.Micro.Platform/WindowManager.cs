// Stands in for Caliburn.Micro's WindowManager (platform part): finds the model's view, wraps it in a
// window, binds and activates the model, deactivates it when the window closes.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;

namespace Caliburn.Micro
{
    public class WindowManager : IWindowManager
    {
        public void ShowWindow(object rootModel, object context = null, IDictionary<string, object> settings = null)
        {
            CreateWindow(rootModel, false, context, settings).Show();
        }

        public bool? ShowDialog(object rootModel, object context = null, IDictionary<string, object> settings = null)
        {
            return CreateWindow(rootModel, true, context, settings).ShowDialog();
        }

        /// <summary>
        /// settings is ignored here, unlike Caliburn.Micro, which copies each entry onto the window
        /// property of that name.
        /// </summary>
        protected virtual Window CreateWindow(object rootModel, bool isDialog, object context, IDictionary<string, object> settings)
        {
            var view = ViewLocator.LocateForModel(rootModel, context);
            var window = view as Window ?? new Window
            {
                Content = view,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            ViewLocator.Bind(rootModel, window, context);
            if (window != view)
            {
                ViewLocator.Bind(rootModel, view, context);
            }

            if (rootModel is IHaveDisplayName && BindingOperations.GetBinding(window, Window.TitleProperty) == null)
            {
                window.SetBinding(Window.TitleProperty, new Binding(nameof(IHaveDisplayName.DisplayName)) { Mode = BindingMode.TwoWay });
            }

            var owner = Application.Current?.MainWindow;
            if (owner != null && owner != window && owner.IsVisible)
            {
                window.Owner = owner;
            }

            ScreenExtensions.TryActivateAsync(rootModel);
            // Unlike Caliburn.Micro, nothing asks the model's CanCloseAsync before the window
            // closes.
            window.Closed += (s, e) => ScreenExtensions.TryDeactivateAsync(rootModel, true);
            return window;
        }
    }
}
