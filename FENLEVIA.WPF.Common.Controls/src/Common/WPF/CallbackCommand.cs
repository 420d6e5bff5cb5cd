/*
 * Adapts an action and an optional predicate to ICommand; nothing re-evaluates CanExecute by
 * itself, so callers must call Notify after the predicate's inputs change.
 */
using System;
using System.Windows.Input;

namespace FENLEVIA.Common.WPF
{
    /// <summary>
    /// Command running a callback; Notify tells bound controls to query CanExecute again.
    /// </summary>
    public class CallbackCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public event EventHandler CanExecuteChanged;

        public CallbackCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>
        /// A null predicate makes the command always executable.
        /// </summary>
        public bool CanExecute(object parameter) => _canExecute?.Invoke(parameter) ?? true;

        /// <summary>
        /// With a null action, Execute does nothing.
        /// </summary>
        public void Execute(object parameter) => _execute?.Invoke(parameter);

        public void Notify() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}
