/*
 * Makes a PasswordBox's password bindable through an attached Password property. Setting
 * BindPassword to true hooks PasswordChanged and pushes the current attached value into the box.
 * From then on, each edit in the box is copied into the attached property by SetPassword. Each
 * change of the attached property, such as one from a binding, is written back into the box. Both
 * directions compare values first, so a change made by one side stops when it comes back to the
 * other.
 */
using System;
using System.Windows;
using System.Windows.Controls;


namespace FENLEVIA.WPF.Common.Controls.AttachedProperties
{
    /// <summary>
    /// As `PasswordBox` does not provide `Password` property (because of security reasons)
    /// Let's provide a minimal solution without having to copy the entirety of the problem outer UI
    /// </summary>
    public static class PasswordBoxAP
    {
        /// <summary>
        /// Only a switch; its change callback does all the event wiring and the first copy into the
        /// box.
        /// </summary>
        public static DependencyProperty BindPasswordProperty =
            DependencyProperty.RegisterAttached("BindPassword", typeof(bool),
                typeof(PasswordBoxAP), new PropertyMetadata(false, OnBindPasswordChanged));

        /// <summary>
        /// Two-way by default, so a plain binding in markup sends typed passwords back to its
        /// source.
        /// </summary>
        public static DependencyProperty PasswordProperty =
            DependencyProperty.RegisterAttached("Password", typeof(string),
                typeof(PasswordBoxAP), new FrameworkPropertyMetadata(null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPasswordPropertyChanged));

        // -----------------------------

        public static bool GetBindPassword(DependencyObject d)
        {
            return (bool) d.GetValue(BindPasswordProperty);
        }

        public static void SetBindPassword(DependencyObject d, bool value)
        {
            d.SetValue(BindPasswordProperty, value);
        }

        // ---------
        private static void OnBindPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var passwordBox = d as PasswordBox;
            if (passwordBox == null)
            {
                throw new ArgumentException("BindBassword property can be attached only to PasswordBox.");
            }
            // ---

            if ((bool) e.OldValue)
            {
                // A true old value means the handler was hooked. The callback runs only on a
                // change, so the new value is false here and the box stops copying edits.
                passwordBox.PasswordChanged -= pwdBox_PasswordChanged;
            }

            if ((bool) e.NewValue == true)
            {
                passwordBox.PasswordChanged += pwdBox_PasswordChanged;
            }
            // ---

            var pwd = GetPassword(d);
            // Skip when equal so that no extra PasswordChanged is raised.
            if (passwordBox.Password != pwd)
            {
                passwordBox.Password = pwd;
            }
        }

        private static void pwdBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (!(sender is PasswordBox passwordBox))
            {
                return;
            }

            SetPassword(passwordBox, passwordBox.Password);
        }

        // =================

        private static void OnPasswordPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var passwordBox = d as PasswordBox;
            if (passwordBox == null)
            {
                return;
            }

            var newValue = e.NewValue as string;
            // Equality here ends the round trip: an edit calls SetPassword, whose change lands
            // here with the box already holding that value.
            if (passwordBox.Password == newValue)
            {
                return;
            }

            passwordBox.Password = newValue;
        }

        public static string GetPassword(DependencyObject d)
        {
            return d.GetValue(PasswordProperty) as string;
        }

        public static void SetPassword(DependencyObject d, string value)
        {
            d.SetValue(PasswordProperty, value);
            d.InvalidateProperty(PasswordProperty);
        }
    }
}
