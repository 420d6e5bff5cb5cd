/*
 * Sorts a ListView through the default collection view of its ItemsSource, which every control
 * bound to that same source shares. SetSortDescriptions replaces the whole sort list. ToggleSort
 * cycles one property through descending, ascending and unsorted, and drops sorts on any other
 * property as it goes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Linq;
using System.Windows.Data;

namespace FENLEVIA.WPF.Common.Controls.Services
{
    public class ListViewSorter
    {
        public void SetSortDescriptions(SortDescription[] sortDescriptions, ListView source)
        {
            // Nothing happens when no view is returned.
            var dataView = CollectionViewSource.GetDefaultView(source.ItemsSource);
            if (dataView == null)
            {
                return;
            }
            // Replaces rather than merges, and the given order becomes the sort priority.
            dataView.SortDescriptions.Clear();
            foreach (var sortDescription in sortDescriptions)
            {
                dataView.SortDescriptions.Add(sortDescription);
            }
        }

        public ListSortDirection? ToggleSort(string propertyName, ListView source)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                return null;
            }
            var dataView = CollectionViewSource.GetDefaultView(source.ItemsSource);
            if (dataView == null)
            {
                return null;
            }
            // SortDescription is a struct, so a property with no sort yields a default entry with
            // a null PropertyName, not null; null here only comes from a null SortDescriptions
            // collection.
            var existingSortDefinition = dataView.SortDescriptions?.FirstOrDefault(s => s.PropertyName == propertyName);
            if (existingSortDefinition == null)
            {
                return null;
            }
            // The cycle runs from unsorted to Descending, then Ascending, then unsorted again.
            var desiredDirection = GetDesiredDirection(existingSortDefinition.Value);
            SetSortDefinition(propertyName, desiredDirection, dataView);
            return desiredDirection;
        }
        public ListSortDirection? ToggleSort(GridViewColumnHeader header, ListView source)
        {
            // The column must have a DisplayMemberBinding; the direct cast requires it to be a
            // Binding, whose path text names the sort property.
            if (header == null || header.Column == null || source == null || header.Column.DisplayMemberBinding == null)
            {
                return null;
            }
            return ToggleSort(
                ((Binding)header.Column.DisplayMemberBinding)?.Path?.Path,
                source);
        }

        private ListSortDirection? GetDesiredDirection(SortDescription existingSortDefinition)
        {
            if (string.IsNullOrEmpty(existingSortDefinition.PropertyName))
            {
                return ListSortDirection.Descending;
            }
            else if (existingSortDefinition.Direction == ListSortDirection.Descending)
            {
                return ListSortDirection.Ascending;
            }
            else
            {
                return null;
            }
        }
        private ListSortDirection? RemoveSortDefinition(SortDescription existingSortDefinition, ICollectionView dataView)
        {
            dataView.SortDescriptions.Remove(existingSortDefinition);
            return null;
        }
        private void SetSortDefinition(string propertyName, ListSortDirection? direction, ICollectionView dataView)
        {
            // Clearing first means only the toggled property stays sorted; a null direction leaves
            // the view unsorted.
            dataView.SortDescriptions.Clear();
            if (direction != null)
            {
                dataView.SortDescriptions.Add(new SortDescription(propertyName, direction.Value));
            }
        }
    }
}
