/*
 * Offers two attached properties for framework elements. Setting FocusRequestor disposes the
 * previous requestor and attaches a callback to the new one. When that callback fires, focus moves
 * to the first focusable element inside the element, run through the OnUiThread extension. While
 * DebugLifecycle is true, the element's Initialized, Loaded and Unloaded events are subscribed to
 * shared static handlers; they are unsubscribed when it turns false.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FENLEVIA.WPF.Common.Controls.Model;
using FENLEVIA.WPF.Common.Controls.Tools.Extensions;

namespace FENLEVIA.WPF.Common.Controls.AttachedProperties
{
/// <summary>
/// Provides attached properties for programmatic focus changes and lifecycle debugging of WPF elements.
/// </summary>
public static class FrameworkElementAP
{
   public static Requestor GetFocusRequestor(DependencyObject d)
   {
      return (Requestor)d.GetValue(FocusRequestorProperty);
   }

   public static void SetFocusRequestor(DependencyObject d, Requestor value)
   {
      d.SetValue(FocusRequestorProperty, value);
   }

   /// <summary>
   /// Empty requestor by which focus is moved to first Focusable member
   /// </summary>
   public static readonly DependencyProperty FocusRequestorProperty =
      DependencyProperty.RegisterAttached("FocusRequestor", typeof(Requestor), typeof(FrameworkElementAP), new UIPropertyMetadata(null, OnFocusRequestorChanged));

   public static void OnFocusRequestorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
   {
      // Only framework elements can move focus, so attaching to any other object throws when the
      // property is set rather than later, when focus is requested.
      var fe = d as FrameworkElement ?? throw new ArgumentException("FocusRequestor property can be attached only to FrameworkElement.");
      // The replaced requestor is disposed before the new one is attached, so setting the property
      // to null only disposes the old one.
      if (e.OldValue != null)
      {
         (e.OldValue as Requestor)?.Dispose();
      }
      if (e.NewValue != null)
      {
         (e.NewValue as Requestor).Attach(p =>
         {
            OnFocusRequested(fe, p);
         });
      }
   }

   private static void OnFocusRequested(FrameworkElement fe, object parameter)
   {
      // FocusNavigationDirection.First moves focus to the first focusable element in tab order
      // within fe, not to fe itself; the parameter from the requestor is not used.
      fe?.OnUiThread(() => { return fe.MoveFocus(new TraversalRequest(FocusNavigationDirection.First)); });
   }

   #region Debug Lifecycle

   public static bool GetDebugLifecycle(DependencyObject d)
   {
      return (bool)d.GetValue(DebugLifecycleProperty);
   }

   public static void SetDebugLifecycle(DependencyObject d, bool value)
   {
      d.SetValue(DebugLifecycleProperty, value);
   }

   /// <summary>
   /// When true, lifecycle events of the element are hooked for debugging.
   /// </summary>
   public static readonly DependencyProperty DebugLifecycleProperty =
      DependencyProperty.RegisterAttached("DebugLifecycle", typeof(bool), typeof(FrameworkElementAP), new UIPropertyMetadata(false, OnDebugLifecycleChanged));

   public static void OnDebugLifecycleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
   {
      var depOb = d ?? throw new ArgumentException("Debug lifecycle property can be attached only to DependencyObject.");

      // Only true values count: false to true attaches and true to false detaches. The property
      // system calls this only when the value changes, so handlers are not subscribed twice.
      if (e.OldValue is bool b && b)
      {
         DetachDebug(depOb);
      }

      if (e.NewValue is bool nb && nb)
      {
         AttachDebug(depOb);
      }
   }

   private static void AttachDebug(DependencyObject depOb)
   {
      // Objects that are not framework elements are accepted but get no subscriptions.
      if (depOb is FrameworkElement fe)
      {
         fe.Initialized += OnInitialized;
         fe.Loaded += OnEvent;
         fe.Unloaded += OnEvent;
      }
   }

   private static void OnInitialized(object sender, EventArgs e)
   {

   }

   private static void OnEvent(object sender, RoutedEventArgs e)
   {

   }

   private static void DetachDebug(DependencyObject depOb)
   {
      if (depOb is FrameworkElement fe)
      {
         fe.Initialized -= OnInitialized;
         fe.Loaded -= OnEvent;
         fe.Unloaded -= OnEvent;
      }
   }
   #endregion

}
}
