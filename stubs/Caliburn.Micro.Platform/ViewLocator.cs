// Stands in for Caliburn.Micro's ViewLocator (platform part): XxxViewModel -> XxxView in the same namespace,
// looked up in the model's assembly and in AssemblySource, created through IoC.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Caliburn.Micro
{
    public static class ViewLocator
    {
        public static Type LocateTypeForModelType(Type modelType)
        {
            var viewName = modelType.FullName;
            var index = viewName.LastIndexOf("ViewModel", StringComparison.Ordinal);
            if (index < 0)
            {
                return null;
            }
            viewName = viewName.Remove(index, "ViewModel".Length).Insert(index, "View");
            return new[] { modelType.Assembly }.Concat(AssemblySource.Instance)
                .Select(a => a.GetType(viewName))
                .FirstOrDefault(t => t != null);
        }

        public static UIElement LocateForModel(object model, object context)
        {
            if (model is IViewAware viewAware && viewAware.GetView(context) is UIElement cached)
            {
                return cached;
            }
            var viewType = LocateTypeForModelType(model.GetType());
            if (viewType == null)
            {
                return new TextBlock { Text = "Cannot find view for " + model.GetType() };
            }
            var view = (IoC.GetInstance != null ? IoC.GetInstance(viewType, null) : null) ?? Activator.CreateInstance(viewType);
            return (UIElement)view;
        }

        /// <summary>
        /// Binds the view to its model: the model is the view's DataContext and the view is attached
        /// to a view-aware model.
        /// </summary>
        public static void Bind(object model, UIElement view, object context)
        {
            if (view is FrameworkElement element)
            {
                element.DataContext = model;
            }
            if (model is IViewAware viewAware)
            {
                viewAware.AttachView(view, context);
            }
        }
    }
}
