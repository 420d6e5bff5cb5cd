/*
 * Gathers four bool attached behaviours for TextBox, each wired by its change callback. Each
 * callback throws for anything that is not a TextBox and hooks or unhooks one or more events.
 * AllowOnlyNumericInput filters typed text in PreviewTextInput. PutCaretOnEndOnExternalTextChanged
 * moves the caret to the end when a change rewrites the whole text from the start.
 * SelectTextOnGotKeyboardFocus selects all text on focus and makes a first click only focus the
 * box. ChangeFirstLetterToCapital upper-cases a lowercase first letter after each change.
 */
using FENLEVIA.WPF.Common.Controls.Tools.Extensions;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FENLEVIA.WPF.Common.Controls.AttachedProperties
{
    public static class TextBoxAP
    {
        /// <summary>
        /// Its callback carries a regex name, yet it only toggles the PreviewTextInput filter
        /// below.
        /// </summary>
        public static DependencyProperty AllowOnlyNumericInputProperty =
            DependencyProperty.RegisterAttached("AllowOnlyNumericInput",
                typeof(bool), typeof(TextBoxAP),
                new PropertyMetadata(false, OnAllowOnlyRegexInputChanged));

        public static DependencyProperty PutCaretOnEndOnExternalTextChangedProperty =
            DependencyProperty.RegisterAttached("PutCaretOnEndOnExternalTextChanged",
                typeof(bool), typeof(TextBlockAP),
                new UIPropertyMetadata(false, OnChangePutCaretOnEndOnExternalTextChanged));

        public static DependencyProperty SelectTextOnGotKeyboardFocusProperty =
            DependencyProperty.RegisterAttached("SelectTextOnGotKeyboardFocus",
                typeof(bool), typeof(TextBoxAP),
                new UIPropertyMetadata(false, OnChangeSelectTextOnGotKeyboardFocus));

        public static DependencyProperty ChangeFirstLetterToCapitalProperty =
            DependencyProperty.RegisterAttached("ChangeFirstLetterToCapital",
                typeof(bool), typeof(TextBoxAP),
                new UIPropertyMetadata(false, OnChangeChangeFirstLetterToCapitalProperty));


        /// <summary>
        /// Unanchored character class: IsMatch is true when any character of the input is a digit,
        /// minus, dot or comma. A typed "a" is blocked, while a composition of "a1" passes.
        /// </summary>
        private static readonly Regex _allowedRegex = new Regex("[-.,0-9]");

        // ---------------------------------------------------------------------------
        #region AllowOnlyNumericInput

        public static bool GetAllowOnlyNumericInput(DependencyObject d)
        {
            return (bool)d.GetValue(AllowOnlyNumericInputProperty);
        }

        public static void SetAllowOnlyNumericInput(DependencyObject d, bool value)
        {
            d.SetValue(AllowOnlyNumericInputProperty, value);
        }

        public static void OnAllowOnlyRegexInputChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var tb = d as TextBox;
            if (tb == null)
            {
                throw new ArgumentException("AllowOnlyNumericInput property can be attached only to TextBox");
            }

            // unbind
            if ((bool)e.OldValue)
            {
                tb.PreviewTextInput -= ValidateTextInput;
            }

            // bind
            if ((bool)e.NewValue == false)
                return;


            tb.PreviewTextInput += ValidateTextInput;
        }
        private static void ValidateText(object sender, TextChangedEventArgs e)
        {
            var myTextBox = sender as TextBox;
            if (myTextBox == null)
            {
                return;
            }

            if (double.TryParse(myTextBox.Text, out _) == false)
            {
                e.Handled = true;
            }
        }

        private static void ValidateTextInput(object sender, TextCompositionEventArgs e)
        {
            if (!(sender is TextBox))
            {
                return;
            }

            // Setting Handled on the preview event keeps the text from being inserted.
            if (_allowedRegex.IsMatch(e.Text) == false)
            {
                e.Handled = true;
            }
        }
        #endregion
        // ---------------------------------------------------------------------------
        #region PutCaretOnEndOnExternalTextChanged

        public static bool GetPutCaretOnEndOnExternalTextChanged(DependencyObject d)
        {
            return (bool)d.GetValue(PutCaretOnEndOnExternalTextChangedProperty);
        }

        public static void SetPutCaretOnEndOnExternalTextChanged(DependencyObject d, bool value)
        {
            d.SetValue(PutCaretOnEndOnExternalTextChangedProperty, value);
        }

        public static void OnChangePutCaretOnEndOnExternalTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tb = d as TextBox;

            if (tb == null)
            {
                throw new ArgumentException("PutCaretOnEndOnExternalTextChanged property can be attached only to TextBox");
            }

            // Acts only on real transitions, so the handler is hooked once when the flag turns on
            // and removed once when it turns off.
            if (!(bool)e.OldValue && (bool)e.NewValue)
            {
                tb.TextChanged += OnTextChanged;
            }
            if ((bool)e.OldValue && !(bool)e.NewValue)
            {
                tb.TextChanged -= OnTextChanged;
            }
        }

        private static void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var tb = sender as TextBox;
            if (!ShouldBeOnEnd(tb, e.Changes))
            {
                return;
            }

            if (string.IsNullOrEmpty(tb.Text))
            {
                return;
            }

            // Text is non-empty here, so this is its length, putting the caret after the last
            // character: "hello" gives 5.
            var caretPosition = Math.Max(0, tb.Text?.Length - 0 ?? -1);

            tb.CaretIndex = caretPosition;
        }

        /// <summary>
        /// Treats a change as external when it has one or two records and the last record inserts
        /// the whole current text at offset 0.
        /// </summary>
        private static bool ShouldBeOnEnd(TextBox textBox, System.Collections.Generic.ICollection<TextChange> changes)
        {
            // A null or empty change list means there is nothing to react to.
            if (!changes?.Any() ?? true)
            {
                return false;
            }

            // Three or more records are never treated as external.
            if (changes.Count > 2)
            {
                return false;
            }

            var textChanged = changes.LastOrDefault();
            // Text "hello" with a last change at offset 0 adding 5 characters passes; one
            // character typed at offset 4 returns false here.
            if (textChanged.Offset != 0)
            {
                return false;
            }

            if (textBox.Text?.Length != textChanged?.AddedLength)
            {
                return false;
            }

            return true;
        }

        #endregion
        // ---------------------------------------------------------------------------
        #region SelectTextOnGotKeyboardFocus

        public static bool GetSelectTextOnGotKeyboardFocus(DependencyObject d)
        {
            return (bool)d.GetValue(SelectTextOnGotKeyboardFocusProperty);
        }

        public static void SetSelectTextOnGotKeyboardFocus(DependencyObject d, bool value)
        {
            d.SetValue(SelectTextOnGotKeyboardFocusProperty, value);
        }

        public static void OnChangeSelectTextOnGotKeyboardFocus(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tb = d as TextBox;

            if (tb == null)
            {
                throw new ArgumentException("PutCaretOnEndOnExternalTextChanged property can be attached only to TextBox");
            }

            // Both events are hooked together: the mouse handler gives focus, and the focus
            // handler selects.
            if (!(bool)e.OldValue && (bool)e.NewValue)
            {
                tb.GotKeyboardFocus += OnGotKeyboardFocus;
                tb.PreviewMouseDown += PreviewMouseLeftButtonDown;
            }
            if ((bool)e.OldValue && !(bool)e.NewValue)
            {
                tb.GotKeyboardFocus -= OnGotKeyboardFocus;
                tb.PreviewMouseDown -= PreviewMouseLeftButtonDown;
            }
        }

        /// <summary>
        /// Hooked to PreviewMouseDown, so it runs for any mouse button despite its name.
        /// </summary>
        private static void PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!GetSelectTextOnGotKeyboardFocus(sender as DependencyObject))
            {
                return;
            }

            var textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }

            // An already focused box keeps normal click behaviour, so a second click can place the
            // caret.
            if (textBox.IsKeyboardFocusWithin)
            {
                return;
            }

            textBox.Focus();
            // Handling the press stops the click from moving the caret, which would undo the
            // SelectAll done when focus arrives.
            e.Handled = true;
        }

        private static void OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The flag is read again as a guard, so a handler reached while the flag is false does
            // nothing.
            if (!GetSelectTextOnGotKeyboardFocus(sender as DependencyObject))
            {
                return;
            }

            (sender as TextBox)?.SelectAll();
        }

        #endregion
        // ---------------------------------------------------------------------------
        #region ChangeFirstLetterToCapitalProperty

        public static bool GetChangeFirstLetterToCapital(DependencyObject d)
        {
            return (bool)d.GetValue(ChangeFirstLetterToCapitalProperty);
        }

        public static void SetChangeFirstLetterToCapital(DependencyObject d, bool value)
        {
            d.SetValue(ChangeFirstLetterToCapitalProperty, value);
        }

        public static void OnChangeChangeFirstLetterToCapitalProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tb = d as TextBox;

            if (tb == null)
            {
                throw new ArgumentException("ChangeFirstLetterToCapitalProperty property can be attached only to TextBox");
            }

            // Like the caret flag, hooks only on a false-to-true change and unhooks only on a
            // true-to-false change.
            if (!(bool)e.OldValue && (bool)e.NewValue)
            {
                tb.TextChanged += OnInputTextChanged;
            }
            if ((bool)e.OldValue && !(bool)e.NewValue)
            {
                tb.TextChanged -= OnInputTextChanged;
            }
        }

        /// <summary>
        /// Replacing Text raises TextChanged again. That second pass finds an uppercase first
        /// letter and returns at the IsLower check, which ends the chain.
        /// </summary>
        private static void OnInputTextChanged(object sender, TextChangedEventArgs e)
        {
            var tb = sender as TextBox;

            var inputText = tb.Text;
            if (string.IsNullOrEmpty(inputText))
            {
                return;
            }

            if (inputText.Length < 1)
            {
                return;
            }

            // Digits, symbols and letters already in upper case leave the text as it is.
            if (!char.IsLower(inputText.First()))
            {
                return;
            }

            // The caret is saved before and restored after replacing Text, so "hello" with the
            // caret at 5 becomes "Hello" with the caret still at 5.
            var cursorPosition = tb.CaretIndex;
            var newText = inputText.First().ToString().ToUpper() + inputText.Substring(1);
            tb.Text = newText;
            tb.CaretIndex = cursorPosition;
        }

        #endregion
    }
}
