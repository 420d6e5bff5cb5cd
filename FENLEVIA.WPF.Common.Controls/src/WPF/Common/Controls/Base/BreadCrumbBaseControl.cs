using System.Windows.Controls;

namespace FENLEVIA.WPF.Common.Controls.Base
{
    /// <summary>
    /// Breadcrumb: the path of page elements as items, each drawn through the item templates
    /// (BreadCrumbTemplateSelector picks one for elements with or without children).
    /// </summary>
    public abstract class BreadCrumbBaseControl : ItemsControl
    {
    }
}
