/*
 * Adds two behaviours to list boxes. While an EnterAction is set, a shared KeyDown handler is
 * subscribed. Pressing Return with an item selected marks the key handled and passes that item to
 * the action read from the list at that moment. While IsScrollSynchronizedWithItem is true, the
 * selected item is scrolled into view after each selection change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FENLEVIA.WPF.Common.Controls.AttachedProperties
{
public static class ListBoxAP
{
   public static Action<object> GetEnterAction(DependencyObject d)
   {
      return (Action<object>)d.GetValue(EnterActionProperty);
   }

   public static void SetEnterAction(DependencyObject d, Action<object> value)
   {
      d.SetValue(EnterActionProperty, value);
   }

   public static readonly DependencyProperty EnterActionProperty =
      DependencyProperty.RegisterAttached("EnterAction", typeof(Action<object>), typeof(ListBoxAP), new UIPropertyMetadata(null, OnChangeEnterAction));

   public static void OnChangeEnterAction(DependencyObject d, DependencyPropertyChangedEventArgs e)
   {
      // Attaching to anything but a ListBox throws. Replacing one action with another removes and
      // then re-adds the handler, so exactly one subscription remains.
      var lv = d as ListBox ?? throw new ArgumentException("EnterAction property can be attached only to ListBox.");
      if (e.OldValue != null)
      {
         //Remove
         lv.KeyDown -= OnKeyDown;
      }

      if (e.NewValue != null)
      {
         //Register
         lv.KeyDown += OnKeyDown;
      }
   }

   private static void OnKeyDown(object sender, KeyEventArgs e)
   {
      var l = sender as ListBox;
      if (l == null) return;
      var selected = l.SelectedItem;
      // Return with no selection is left unhandled so it keeps routing, and other keys are never
      // handled here.
      if (e.Key == Key.Return && selected != null)
      {
         e.Handled = true;
         GetEnterAction(l)?.Invoke(selected);
      }
   }

   #region IsScrollSynchronizedWithItem

   public static bool GetIsScrollSynchronizedWithItem(DependencyObject d)
   {
      return (bool)d.GetValue(IsScrollSynchronizedWithItemProperty);
   }

   public static void SetIsScrollSynchronizedWithItem(DependencyObject d, bool value)
   {
      d.SetValue(IsScrollSynchronizedWithItemProperty, value);
   }

   /// <summary>
   /// If this dependency property is true, listbox scrolls element automatically when
   /// selection is changed programatically.
   /// </summary>
   public static readonly DependencyProperty IsScrollSynchronizedWithItemProperty =
      DependencyProperty.RegisterAttached("IsScrollSynchronizedWithItem", typeof(bool), typeof(ListBoxAP), new UIPropertyMetadata(false, OnIsScrollSynchronizedWithItem));

   private static void OnIsScrollSynchronizedWithItem(DependencyObject d, DependencyPropertyChangedEventArgs e)
   {
      // Targets that are not list boxes are ignored without error, unlike EnterAction, which
      // throws.
      var lb = d as ListBox;
      if (lb == null) return;
      if ((bool)e.OldValue) { lb.SelectionChanged -= OnSelectionChanged; }
      if ((bool)e.NewValue)
      {
         lb.SelectionChanged += OnSelectionChanged;
      }
   }

   /// <summary>
   /// Runs for every selection change, whether made by the user or by code, and scrolls to the
   /// current SelectedItem rather than to the items in the event args.
   /// </summary>
   private static void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
   {
      var lb = sender as ListBox;
      if (lb == null) return;
      lb.ScrollIntoView(lb.SelectedItem);
   }
   #endregion
}
}
