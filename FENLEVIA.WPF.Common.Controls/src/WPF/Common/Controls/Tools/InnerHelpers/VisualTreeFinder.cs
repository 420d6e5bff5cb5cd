/*
 * Searches the visual tree with VisualTreeHelper. It can lazily yield every descendant of a type
 * depth-first, return the first such descendant, or walk up the parent chain to the nearest
 * ancestor of a type. A null start gives an empty sequence or null.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace FENLEVIA.WPF.Common.Controls.Tools.InnerHelpers
{
    public static class VisualTreeFinder
    {
        public static IEnumerable<T> FindAllChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj == null)
                yield break;

            // Pre-order traversal: each child is yielded before its own descendants, and children
            // are visited in index order.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
            {
                var child = VisualTreeHelper.GetChild(depObj, i);

                if (child != null && child is T)
                    yield return (T)child;

                // The recursion nests one iterator per tree level, and each result is passed up
                // through every level above it.
                foreach (var childOfChild in FindAllChildren<T>(child))
                    yield return childOfChild;
            }
        }

        public static T FindFirstChild<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj == null)
                return null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
            {
                var child = VisualTreeHelper.GetChild(depObj, i);

                if (child != null && child is T)
                    return (T)child;

                // Returns the first match inside this child's subtree before moving to the next
                // sibling, so the result is the first match in depth-first order.
                foreach (T childOfChild in FindAllChildren<T>(child))
                    return childOfChild;
            }
            return null;
        }

        public static T FindFirstParent<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj == null)
                return null;

            // The search starts at the parent, so depObj itself is never returned even when it is
            // a T.
            DependencyObject parent = VisualTreeHelper.GetParent(depObj);

            if (parent is T)
                return (T)parent;

            if (parent == null)
                return null;

            // Recursion climbs one level at a time until a T or the root is reached.
            return FindFirstParent<T>(parent);
        }
    }
}
