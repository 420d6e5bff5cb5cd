/*
 * Adds sorting and a default action to list views. While Sortable is true, a click on a grid
 * column header toggles sorting through ListViewSorter and records the resulting direction on the
 * header. The view's sort descriptions are then reported to SortingConditionsChangedCallback. Each
 * change of ItemsSource reapplies InitialSortBy and reports the same way. The ItemsSource watch is
 * a descriptor value-changed subscription that is renewed on Loaded and dropped on Unloaded. While
 * DefaultAction is set, it receives the selected item on Return or on a double click.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.ComponentModel;
using FENLEVIA.WPF.Common.Controls.Services;

namespace FENLEVIA.WPF.Common.Controls.AttachedProperties
{
public static class ListViewAP
{
   #region Initial sorting

   public static SortDescription[] GetInitialSortBy(DependencyObject d)
   {
      return d.GetValue(InitialSortByProperty) as SortDescription[];
   }

   public static void SetInitialSortBy(DependencyObject d, SortDescription[] value)
   {
      d.SetValue(InitialSortByProperty, value);
   }

   /// <summary>
   /// Has no change callback and is read only when ItemsSource changes, so setting it after the
   /// source is assigned has no effect until the next source change.
   /// </summary>
   public static readonly DependencyProperty InitialSortByProperty =
      DependencyProperty.RegisterAttached("InitialSortBy", typeof(SortDescription[]), typeof(ListViewAP));
   #endregion

   #region Sort monitor

   public static Action<SortDescription[]> GetSortingConditionsChangedCallback(DependencyObject d)
   {
      return (Action<SortDescription[]>)d.GetValue(SortingConditionsChangedCallbackProperty);
   }

   public static void SetSortingConditionsChangedCallback(DependencyObject d, Action<SortDescription[]> value)
   {
      d.SetValue(SortingConditionsChangedCallbackProperty, value);
   }

   /// <summary>
   /// Receives the default view's sort descriptions after each header sort or initial sort. It gets
   /// null when ItemsSource is null, since there is then no default view.
   /// </summary>
   public static readonly DependencyProperty SortingConditionsChangedCallbackProperty =
      DependencyProperty.RegisterAttached("SortingConditionsChangedCallback", typeof(Action<SortDescription[]>), typeof(ListViewAP));

   public static ListSortDirection? GetSortDirection(DependencyObject d)
   {
      return (ListSortDirection?)d.GetValue(SortDirectionProperty);
   }

   public static void SetSortDirection(DependencyObject d, ListSortDirection? value)
   {
      d.SetValue(SortDirectionProperty, value);
   }

   /// <summary>
   /// Written on the clicked GridViewColumnHeader rather than on the list, and holds the direction
   /// ToggleSort returned. Its default is null.
   /// </summary>
   public static readonly DependencyProperty SortDirectionProperty =
      DependencyProperty.RegisterAttached("SortDirection", typeof(ListSortDirection?), typeof(ListViewAP), new UIPropertyMetadata(null));
   #endregion

   public static bool GetSortable(DependencyObject d)
   {
      return (bool)d.GetValue(SortableProperty);
   }

   public static void SetSortable(DependencyObject d, bool value)
   {
      d.SetValue(SortableProperty, value);
   }

   public static readonly DependencyProperty SortableProperty =
      DependencyProperty.RegisterAttached("Sortable", typeof(bool), typeof(ListViewAP), new UIPropertyMetadata(false, OnChangeSortable));

   public static void OnChangeSortable(DependencyObject d, DependencyPropertyChangedEventArgs e)
   {
      var lv = (ListView)d;
      if (lv == null)
      {
         throw new ArgumentException("Sortable attached property is available only for ListView.");
      }
      var dpd = DependencyPropertyDescriptor.FromProperty(ListView.ItemsSourceProperty, typeof(ListView));
      if ((bool)e.OldValue)
      {
         //Remove
         lv.RemoveHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnHeaderClick));
         dpd.RemoveValueChanged(lv, OnItemSourceChangedHandler);
         lv.Loaded -= OnSortableListViewLoaded;
         lv.Unloaded -= OnSortableListViewUnloaded;
      }

      // Header clicks arrive as the bubbling ButtonBase.ClickEvent from any button inside the
      // list, and OnHeaderClick keeps only column headers.
      if ((bool)e.NewValue)
      {
         //Register
         lv.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnHeaderClick));
         dpd.AddValueChanged(lv, OnItemSourceChangedHandler);
         lv.Loaded += OnSortableListViewLoaded;
         lv.Unloaded += OnSortableListViewUnloaded;
      }
   }

   private static void OnSortableListViewLoaded(object sender, RoutedEventArgs e)
   {
      var dpd = DependencyPropertyDescriptor.FromProperty(ListView.ItemsSourceProperty, typeof(ListView));
      // Removing first keeps a single subscription when this runs after OnChangeSortable has
      // already added one, or on repeated loads.
      dpd.RemoveValueChanged(sender, OnItemSourceChangedHandler);
      dpd.AddValueChanged(sender, OnItemSourceChangedHandler);
   }

   private static void OnSortableListViewUnloaded(object sender, RoutedEventArgs e)
   {
      var dpd = DependencyPropertyDescriptor.FromProperty(ListView.ItemsSourceProperty, typeof(ListView));
      // An unloaded list stops reacting to ItemsSource changes; Loaded subscribes it again if the
      // list returns to the tree.
      dpd.RemoveValueChanged(sender, OnItemSourceChangedHandler);
   }

   private static void OnItemSourceChangedHandler(object sender, EventArgs e)
   {
      var instance = (ListView)sender;
      // Only a non-null InitialSortBy is applied. Otherwise this class does not sort the new
      // source and no callback fires.
      var sortDescriptions = GetInitialSortBy(instance);
      if (sortDescriptions != null)
      {
         SetInitiallySortBy(instance, sortDescriptions);
      }
   }

   private static void SetInitiallySortBy(ListView instance, SortDescription[] sortDescriptions)
   {
      var sorter = new ListViewSorter();
      sorter.SetSortDescriptions(sortDescriptions, instance);
      OnSortingConditionsChanged(instance);
   }

   private static void OnHeaderClick(object sender, RoutedEventArgs e)
   {
      // ClickEvent also bubbles from buttons in cells, so anything whose original source is not a
      // column header is ignored.
      var header = e.OriginalSource as GridViewColumnHeader;
      var lv = sender as ListView;
      if (lv == null || header == null) return;
      var sorter = new ListViewSorter();
      // The direction returned by ToggleSort is stored on the header before listeners are told
      // about the new sort descriptions.
      var dir = sorter.ToggleSort(header, lv);
      SetSortDirection(header, dir);
      OnSortingConditionsChanged(lv);
   }

   private static void OnSortingConditionsChanged(ListView source)
   {
      // Reads the sort descriptions back from the view rather than from InitialSortBy or the
      // header, so the callback sees what the view actually holds.
      var currentSorting = CollectionViewSource.GetDefaultView(source.ItemsSource)?.SortDescriptions?.ToArray();
      GetSortingConditionsChangedCallback(source)?.Invoke(currentSorting);
   }
   #region Common

   public static Action<object> GetDefaultAction(DependencyObject d)
   {
      return (Action<object>)d.GetValue(DefaultActionProperty);
   }

   public static void SetDefaultAction(DependencyObject d, Action<object> value)
   {
      d.SetValue(DefaultActionProperty, value);
   }

   public static readonly DependencyProperty DefaultActionProperty =
      DependencyProperty.RegisterAttached("DefaultAction", typeof(Action<object>), typeof(ListViewAP), new PropertyMetadata(null, OnDefaultActionChanged));

   private static void OnDefaultActionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
   {
      var l = d as ListView;
      if (l == null) return;
      // Replacing one action with another unsubscribes and resubscribes both events, keeping a
      // single subscription to each.
      if (e.OldValue != null)
      {
         //Remove
         l.KeyDown -= OnKeyDown;
         l.MouseDoubleClick -= OnMouseDoubleClick;
      }

      if (e.NewValue != null)
      {
         //Register
         l.KeyDown += OnKeyDown;
         l.MouseDoubleClick += OnMouseDoubleClick;
      }
   }

   private static void OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
   {
      // A double click anywhere in the list invokes the action with the current SelectedItem,
      // which may be null.
      InvokeDefaultAction(sender as ListView);
   }

   private static void OnKeyDown(object sender, KeyEventArgs e)
   {
      var l = sender as ListView;
      // Unlike ListBoxAP's EnterAction, Return is handled and the action runs even with no
      // selection, in which case it receives null.
      if (e.Key == Key.Return)
      {
         e.Handled = true;
         InvokeDefaultAction(l);
      }
   }

   private static void InvokeDefaultAction(ListView lv)
   {
      if (lv == null) return;
      var selected = lv.SelectedItem;
      GetDefaultAction(lv)?.Invoke(selected);
   }
   #endregion
}
}
