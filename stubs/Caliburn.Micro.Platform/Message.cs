// Stands in for Caliburn.Micro's Message.Attach (platform part): "[Event E] = [Action M(args)]" or "M(args)"
// calls method M of the element's DataContext when the event (Click for buttons, else Loaded) is raised.
// Arguments: $dataContext, $source, $eventArgs, or a literal.
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Caliburn.Micro
{
    public static class Message
    {
        private static readonly Regex _full = new Regex(@"^\s*\[\s*Event\s+(\w+)\s*\]\s*=\s*\[\s*Action\s+(.+)\]\s*$");
        private static readonly Regex _action = new Regex(@"^\s*(\w+)\s*(?:\((.*)\))?\s*$");

        public static readonly DependencyProperty AttachProperty = DependencyProperty.RegisterAttached(
            "Attach", typeof(string), typeof(Message), new PropertyMetadata(null, OnAttachChanged));

        public static string GetAttach(DependencyObject d) => (string)d.GetValue(AttachProperty);

        public static void SetAttach(DependencyObject d, string value) => d.SetValue(AttachProperty, value);

        private static void OnAttachChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is FrameworkElement element) || string.IsNullOrWhiteSpace(e.NewValue as string))
            {
                return;
            }
            foreach (var message in ((string)e.NewValue).Split(';').Where(m => !string.IsNullOrWhiteSpace(m)))
            {
                var full = _full.Match(message);
                var eventName = full.Success ? full.Groups[1].Value : (element is ButtonBase ? "Click" : "Loaded");
                var action = _action.Match(full.Success ? full.Groups[2].Value : message);
                var eventInfo = element.GetType().GetEvent(eventName);
                if (!action.Success || eventInfo == null)
                {
                    continue;
                }
                var methodName = action.Groups[1].Value;
                var args = action.Groups[2].Success && action.Groups[2].Value.Trim().Length > 0
                    ? action.Groups[2].Value.Split(',').Select(a => a.Trim()).ToArray()
                    : new string[0];
                Action<object, object> invoke = (sender, eventArgs) => Invoke(element, methodName, args, eventArgs);
                eventInfo.AddEventHandler(element, CreateHandler(eventInfo.EventHandlerType, invoke));
            }
        }

        private static Action<object, T> Relay<T>(Action<object, object> invoke) => (s, a) => invoke(s, a);

        private static Delegate CreateHandler(Type handlerType, Action<object, object> invoke)
        {
            var argsType = handlerType.GetMethod("Invoke").GetParameters()[1].ParameterType;
            var relay = typeof(Message).GetMethod(nameof(Relay), BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(argsType).Invoke(null, new object[] { invoke });
            return Delegate.CreateDelegate(handlerType, relay, "Invoke");
        }

        private static void Invoke(FrameworkElement element, string methodName, string[] args, object eventArgs)
        {
            var target = element.DataContext;
            var method = target?.GetType().GetMethods()
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            if (method == null)
            {
                return;
            }
            var values = method.GetParameters().Select((p, i) => Resolve(args[i], p.ParameterType, element, eventArgs)).ToArray();
            method.Invoke(target, values);
        }

        private static object Resolve(string arg, Type type, FrameworkElement element, object eventArgs)
        {
            switch (arg.ToLowerInvariant())
            {
                case "$datacontext": return element.DataContext;
                case "$source": return element;
                case "$eventargs": return eventArgs;
            }
            var literal = arg.Trim('\'', '"');
            return type == typeof(string) ? literal : Convert.ChangeType(literal, Nullable.GetUnderlyingType(type) ?? type);
        }
    }
}
