/*
 * Adds two click behaviours to TextBlock, each driven by a bool attached property. On MouseDown,
 * ClearOnClick copies the text to the clipboard through ClipboardHelper, run via OnUiThread, and
 * then empties the block. CopyToClipboardOnClick only copies. Each change callback throws for a
 * non-TextBlock, unhooks its handler when the old value was true and hooks it when the new value
 * is true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FENLEVIA.Common.WPF.Tools;
using FENLEVIA.WPF.Common.Controls.Tools.Extensions;

namespace FENLEVIA.WPF.Common.Controls.AttachedProperties
{
    public static class TextBlockAP
    {
        public static bool GetClearOnClick(DependencyObject d)
        {
            return (bool)d.GetValue(ClearOnClickProperty);
        }

        public static void SetClearOnClick(DependencyObject d, bool value)
        {
            d.SetValue(ClearOnClickProperty, value);
        }

        public static void OnChangeClearOnClick(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (!(d is TextBlock textBlock))
            {
                throw new ArgumentException(
                    "ClearOnClick property can be attached only to TextBlock.");
            }

            // A true old value means the handler was hooked. The callback runs only on a change,
            // so the new value is then false and the block stops clearing.
            if ((bool) e.OldValue)
            {
                textBlock.MouseDown -= OnMouseDown;
            }

            if ((bool) e.NewValue == false)
                return;


            textBlock.MouseDown += OnMouseDown;
        }

        /// <summary>
        /// Defaults to false, so blocks do nothing on click until the flag is set.
        /// </summary>
        public static DependencyProperty ClearOnClickProperty =
            DependencyProperty.RegisterAttached("ClearOnClick",
                typeof(bool), typeof(TextBlockAP),
                new UIPropertyMetadata(false, OnChangeClearOnClick));

        // ---------------------------------------------------------------------------

        private static void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            var tb = sender as TextBlock;

            tb.OnUiThread(() =>
            {
                ClipboardHelper.SetClipboardText(tb?.Text);
            });

            // SetCurrentValue empties the shown text without discarding a binding or other value
            // source on Text.
            tb.SetCurrentValue(TextBlock.TextProperty, null);
        }

        // ---------------------------------------------------------------------------

        public static bool GetCopyToClipboardOnClick(DependencyObject d)
        {
            return (bool)d.GetValue(CopyToClipboardOnClickProperty);
        }

        public static void SetCopyToClipboardOnClick(DependencyObject d, bool value)
        {
            d.SetValue(CopyToClipboardOnClickProperty, value);
        }

        public static void OnChangeCopyToClipboardOnClick(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (!(d is TextBlock textBlock))
            {
                throw new ArgumentException(
                    "CopyToClipboardOnClick property can be attached only to TextBlock.");
            }

            // Same rule as ClearOnClick: unhook on a true old value, hook again only on a true new
            // value.
            if ((bool) e.OldValue)
            {
                textBlock.MouseDown -= OnCopyToClipboardOnClickMouseDown;
            }

            if ((bool) e.NewValue == false)
                return;


            textBlock.MouseDown += OnCopyToClipboardOnClickMouseDown;
        }

        public static DependencyProperty CopyToClipboardOnClickProperty =
            DependencyProperty.RegisterAttached("CopyToClipboardOnClick",
                typeof(bool), typeof(TextBlockAP),
                new UIPropertyMetadata(false, OnChangeCopyToClipboardOnClick));

        // ---------------------------------------------------------------------------

        private static void OnCopyToClipboardOnClickMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only copies; the text stays in place.
            var tb = sender as TextBlock;

            tb.OnUiThread(() =>
            {
                ClipboardHelper.SetClipboardText(tb?.Text);
            });
        }
    }
}
