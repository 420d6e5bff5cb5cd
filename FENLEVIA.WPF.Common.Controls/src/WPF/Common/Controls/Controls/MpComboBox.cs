/*
 * Combo box with a command that clears the current selection. The command is enabled only while a
 * value is selected. The static constructor makes the control look up a default style keyed by its
 * own type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FENLEVIA.Common.WPF;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    public class MpComboBox : ComboBox
    {
        /// <summary>
        /// Defaults to true. Nothing in this class reads it.
        /// </summary>
        public static readonly DependencyProperty ClearableProperty =
            DependencyProperty.Register(nameof(Clearable), typeof(bool), typeof(MpComboBox),
                new PropertyMetadata(true));

        public ICommand RequestClearValueCommand { get; }

        private void RequestClear(object obj) => SelectedValue = null;

        private bool CanRequestClear(object arg) => SelectedValue != null;

        public bool Clearable
        {
            get => (bool) GetValue(ClearableProperty);
            set => SetValue(ClearableProperty, value);
        }

        public MpComboBox() => RequestClearValueCommand = new CallbackCommand(RequestClear, CanRequestClear);

        /// <summary>
        /// Notify runs after the base handler so that CanRequestClear sees the new SelectedValue.
        /// Without this call, a bound clear button would keep its old enabled state after the
        /// selection changes.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            (RequestClearValueCommand as CallbackCommand)?.Notify();
        }

        static MpComboBox() =>
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MpComboBox),
                new FrameworkPropertyMetadata(typeof(MpComboBox)));
    }
}
