// Stands in for Caliburn.Micro's ViewModelBinder action convention (platform part): a button named after
// a method of its DataContext calls that method when clicked; parameters get their default values.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Caliburn.Micro
{
    public static class ViewModelBinder
    {
        private static bool _applied;

        public static void ApplyConventions()
        {
            if (_applied)
            {
                return;
            }
            _applied = true;
            EventManager.RegisterClassHandler(typeof(ButtonBase), ButtonBase.ClickEvent, new RoutedEventHandler(OnClick));
        }

        private static void OnClick(object sender, RoutedEventArgs e)
        {
            var button = (ButtonBase)sender;
            if (string.IsNullOrEmpty(button.Name) || button.Command != null)
            {
                return;
            }
            var target = button.DataContext;
            var method = target?.GetType().GetMethods().Where(m => m.Name == button.Name)
                .OrderBy(m => m.GetParameters().Length).FirstOrDefault();
            method?.Invoke(target, method.GetParameters()
                .Select(p => p.HasDefaultValue ? p.DefaultValue : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null)
                .ToArray());
        }
    }
}
