/*
 * Connects one routed command on a UI element to a subclass's CanExecute logic by adding a
 * CommandBinding in the constructor. Dispose detaches the handler and removes that binding from
 * the element's CommandBindings.
 */
using System.Windows;
using System.Windows.Input;

namespace FENLEVIA.Common.WPF.Monitors
{
    public abstract class CommandCanExecuteMonitor<T> : System.IDisposable where T : UIElement
    {
        protected CommandBinding _binding;

        protected T Target { get; private set; }

        protected CommandCanExecuteMonitor(T target, RoutedCommand command)
        {
            _binding = new CommandBinding(command);

            _binding.CanExecute += OnCanExecute;

            Target = target;

            // Once the binding is added, CanExecute queries for the command that route through
            // Target reach OnCanExecute.
            Target.CommandBindings.Add(_binding);
        }

        protected abstract void OnCanExecute(object sender, CanExecuteRoutedEventArgs e);

        public void Dispose()
        {
            if (_binding is null)
                return;

            _binding.CanExecute -= OnCanExecute;

            if (Target is null)
                return;

            Target.CommandBindings.Remove(_binding);
        }
    }
}
