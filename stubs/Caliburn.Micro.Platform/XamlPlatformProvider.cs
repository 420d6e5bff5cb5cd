// Stands in for Caliburn.Micro's XamlPlatformProvider (platform part): UI-thread dispatch through the WPF
// dispatcher, view load hooks, and the close action that closes the model's window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Caliburn.Micro
{
    public class XamlPlatformProvider : IPlatformProvider
    {
        /// <summary>
        /// Always false, unlike Caliburn.Micro, which reports whether a designer hosts the code.
        /// </summary>
        public bool InDesignMode => false;

        public bool PropertyChangeNotificationsOnUIThread => true;

        private static Dispatcher Dispatcher => Application.Current?.Dispatcher;

        private static bool CheckAccess() => Dispatcher == null || Dispatcher.CheckAccess();

        public void BeginOnUIThread(Action action)
        {
            // With no application the action runs inline, where Caliburn.Micro throws for lacking
            // a dispatcher.
            if (Dispatcher == null)
            {
                action();
                return;
            }
            Dispatcher.BeginInvoke(action);
        }

        public Task OnUIThreadAsync(Func<Task> action)
        {
            return CheckAccess() ? action() : Dispatcher.InvokeAsync(action).Task.Unwrap();
        }

        public void OnUIThread(Action action)
        {
            if (CheckAccess())
            {
                action();
                return;
            }
            Dispatcher.Invoke(action);
        }

        public object GetFirstNonGeneratedView(object view)
        {
            // Returned unchanged, unlike Caliburn.Micro, which looks past a view it generated
            // itself.
            return view;
        }

        public void ExecuteOnFirstLoad(object view, Action<object> handler)
        {
            if (!(view is FrameworkElement element))
            {
                return;
            }
            if (element.IsLoaded)
            {
                handler(element);
                return;
            }
            RoutedEventHandler loaded = null;
            loaded = (s, e) =>
            {
                element.Loaded -= loaded;
                handler(element);
            };
            element.Loaded += loaded;
        }

        public void ExecuteOnLayoutUpdated(object view, Action<object> handler)
        {
            if (!(view is FrameworkElement element))
            {
                return;
            }
            EventHandler updated = null;
            updated = (s, e) =>
            {
                element.LayoutUpdated -= updated;
                handler(element);
            };
            element.LayoutUpdated += updated;
        }

        /// <summary>
        /// Closes the first window among the model's views (or the window holding a view); a dialog
        /// gets the result. A model held by a conductor is closed by its parent instead.
        /// </summary>
        public Func<CancellationToken, Task> GetViewCloseAction(object viewModel, ICollection<object> views, bool? dialogResult)
        {
            if (viewModel is IChild child && child.Parent is IConductor conductor)
            {
                return token => conductor.CloseItemAsync(viewModel, token);
            }
            // Unlike Caliburn.Micro, which calls a Close method or clears IsOpen on the view
            // itself, this closes only a window or the window holding a view.
            var window = views.OfType<DependencyObject>()
                .Select(v => v as Window ?? Window.GetWindow(v))
                .FirstOrDefault(w => w != null);
            return token =>
            {
                if (window != null)
                {
                    if (dialogResult != null && window.IsVisible && System.Windows.Interop.ComponentDispatcher.IsThreadModal)
                    {
                        window.DialogResult = dialogResult;
                    }
                    else
                    {
                        window.Close();
                    }
                }
                return Task.CompletedTask;
            };
        }
    }
}
