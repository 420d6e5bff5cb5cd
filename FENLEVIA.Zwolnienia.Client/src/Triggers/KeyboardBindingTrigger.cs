/*
 * Behaviour trigger that fires its actions on keyboard input. It takes the InputBindings declared
 * on it, points each binding's command at itself, and adds them to the element it is attached to.
 * When a gesture matches, WPF calls Execute, which invokes the trigger's actions with the
 * binding's parameter.
 */
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace FENLEVIA.Zwolnienia.Client.Triggers
{
    public class KeyboardBindingTrigger : TriggerBase<FrameworkElement>, ICommand
    {
        public static DependencyProperty InputBindingsProperty =
            DependencyProperty.Register("InputBindings", typeof(IList), typeof(KeyboardBindingTrigger), new UIPropertyMetadata());

        public KeyboardBindingTrigger()
        {
            // Each instance gets its own list here. A list given as the default in the property
            // metadata would be shared by every trigger.
            this.InputBindings = new System.Collections.Generic.List<InputBinding>();
        }

        public IList InputBindings
        {
            get { return (IList)GetValue(InputBindingsProperty); }
            set { SetValue(InputBindingsProperty, value); }
        }

        protected override void OnAttached()
        {
            if (this.InputBindings != null)
            {
                InputBinding[] bindings = this.InputBindings.Cast<InputBinding>().ToArray();
                foreach (var input in bindings)
                {
                    // Replaces any command already set on the binding, so the gesture only runs
                    // this trigger's actions.
                    input.Command = this;
                }

                // The bindings are copied into an array first, so the same binding objects now
                // belong to the element's collection.
                this.AssociatedObject.InputBindings.AddRange(bindings);
            }
            base.OnAttached();
        }

        #region ICommand
        public event System.EventHandler CanExecuteChanged = (a, c) => { };

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // CanExecute always returns true, so every matching gesture invokes the actions.
            InvokeActions(parameter);
        }
        #endregion
    }
}
