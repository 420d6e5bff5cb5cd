// Stands in for Caliburn.Micro's ViewModelBinder action convention (platform part): a button named after
// a parameterless method of its DataContext calls that method when clicked.
using System;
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
            if (string.IsNullOrEmpty(button.Name) || button.Command != null || Message.GetAttach(button) != null)
            {
                return;
            }
            var target = button.DataContext;
            var method = target?.GetType().GetMethod(button.Name, Type.EmptyTypes);
            method?.Invoke(target, null);
        }
    }
}
