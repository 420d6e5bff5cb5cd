/*
 * A WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.IssueZla
{
    public partial class IssueZlaView : UserControl
    {
        public IssueZlaView()
        {
            InitializeComponent();
        }
    }
}
