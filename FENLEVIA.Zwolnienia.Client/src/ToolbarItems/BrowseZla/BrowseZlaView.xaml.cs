/*
 * A WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.BrowseZla
{
    public partial class BrowseZlaView : UserControl
    {
        public BrowseZlaView()
        {
            InitializeComponent();
        }
    }
}
