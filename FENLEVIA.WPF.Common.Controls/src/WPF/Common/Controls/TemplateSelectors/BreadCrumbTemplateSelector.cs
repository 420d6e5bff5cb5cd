/*
 * Chooses a breadcrumb template. Nested elements with at least one child get WithChildren, and
 * nested elements whose Childs is null or empty get Single, as do plain page elements. Any other
 * item goes to the base selector.
 */
using FENLEVIA.WPF.Common.Controls.Model.Api;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace FENLEVIA.WPF.Common.Controls.TemplateSelectors
{
    public class BreadCrumbTemplateSelector:DataTemplateSelector
    {
        public DataTemplate WithChildren { get; set; }
        public DataTemplate Single { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is INestedPageElement element)
                if (!(element?.Childs?.Any() ?? false))
                    return Single;
                else
                    return WithChildren;

            if (item is IPageElement)
                return Single;

            return base.SelectTemplate(item, container);
        }
    }
}
