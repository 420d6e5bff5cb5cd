using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FENLEVIA.WPF.Common.Controls.Tools.InnerHelpers;
using FENLEVIA.WPF.Helpers.Services;

namespace FENLEVIA.WPF.Common.Controls.Controls
{
    /// <summary>
    /// Currency controls with value nullable decimal
    /// </summary>
    public class MpCurrency : TextBox
    {
        #region Value

        /// <summary>
        /// Identifies the <see cref="Value"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(
                nameof(Value),
                typeof(decimal?),
                typeof(MpCurrency),
                new FrameworkPropertyMetadata(
                    default(decimal?),
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnValueChanged));

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is MpCurrency currencyControl))
            {
                return;
            }

            if (!(e.NewValue is decimal newValue))
            {
                return;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the TextBox Value.
        /// </summary>
        public decimal? Value
        {
            get => (decimal?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        #endregion

        #region SelectTextOnFocus
        /// <summary>
        /// Gets or sets a value indicating whether text should be selected on focus.
        /// </summary>
        public bool SelectTextOnFocus
        {
            get;
            set;
        }

        #endregion

        #region Constructor
        static MpCurrency()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MpCurrency), new FrameworkPropertyMetadata(typeof(MpCurrency)));
        }

        #endregion
        /// <summary>
        /// Text edits commit through the delayed action, so typing updates the bound value after a
        /// pause rather than on every keystroke.
        /// </summary>
        public MpCurrency()
        {
            _delayed = new Delayed(() => NotifyValueChanged(), null, null, 500, 100);
        }

        #region Overrides

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"></see>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            _valueTextBox = TemplatePartFinder.FindTemplatePart<TextBox>(GetTemplateChild, "PART_ValueTextBox", false);
            if (_valueTextBox != null)
            {
                _valueTextBox.GotKeyboardFocus += OnGotKeyboardFocus;
                _valueTextBox.TextChanged += OnValueTextChanged;
                _valueTextBox.LostFocus += OnValueTextLostFocus;
                _valueTextBox.PreviewKeyDown += OnValueTextPreviewKeyDown;
            }
            base.OnApplyTemplate();
        }
        private void OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            _valueTextBox.SelectAll();
        }        

        #endregion

        private void OnValueTextPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return)
            {
                return;
            }

            // Unparsable text is cleared before committing, so the source receives the empty text
            // instead of the unreadable input.
            if(!double.TryParse(_valueTextBox.Text, out double curValue))
            {
                _valueTextBox.Text = null;
            }

            // The pending delayed commit is stopped because the value is committed immediately
            // below.
            _delayed.StopAsync();
            NotifyValueChanged();
        }
        private void OnValueTextLostFocus(object sender, RoutedEventArgs e)
        {
            // Same rule as on Enter: clear unreadable text, cancel the pending commit, then commit
            // now.
            if (!double.TryParse(_valueTextBox.Text, out double curValue))
            {
                _valueTextBox.Text = null;
            }

            _delayed.StopAsync();
            NotifyValueChanged();
        }        
        private void OnValueTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e) {
            // Each change restarts the delayed commit, so only a pause in typing triggers it.
            _delayed.StartAsync();
        }

        private Task NotifyValueChanged()
        {
            // While the user is still typing and the text ends with the decimal separator (for
            // example "12,"), the commit is skipped so a half-typed number is not pushed to the
            // source. The separator comes from the current UI culture, with "," if none is
            // available.
            if (_valueTextBox.IsKeyboardFocusWithin &&
                _valueTextBox.Text?.Trim().EndsWith(CultureInfo.CurrentUICulture?.NumberFormat?.NumberDecimalSeparator ?? ",") == true)
            {
                return Task.FromResult(true);
            }
            // Pushes the text binding to its source explicitly, so the bound value changes only at
            // these commit points.
            _valueTextBox?.GetBindingExpression(TextProperty)?.UpdateSource();

            return Task.FromResult(true);
        }
        private TextBox _valueTextBox; 
        private Delayed _delayed;
    }
}
