using System.Windows;
using System.Windows.Media;

namespace FENLEVIA.WPF.Common.Controls.Tools.Extensions
{
    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// The object itself counts, then its visual parents; null when none is a T.
        /// </summary>
        public static T FindFirstParentOfType<T>(this DependencyObject d) where T : DependencyObject
        {
            while (d != null)
            {
                if (d is T found)
                    return found;
                d = d is Visual ? VisualTreeHelper.GetParent(d) : LogicalTreeHelper.GetParent(d);
            }
            return null;
        }

        /// <summary>
        /// Depth-first search of the visual descendants; a null name takes the first T.
        /// </summary>
        public static T FindChild<T>(this DependencyObject parent, string childName) where T : DependencyObject
        {
            if (parent == null)
                return null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T typed && (childName == null || (child as FrameworkElement)?.Name == childName))
                    return typed;

                var found = child.FindChild<T>(childName);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
