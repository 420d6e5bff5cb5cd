/*
 * A WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaToIssue
{
    public partial class ZlaToIssueView : UserControl
    {
        public ZlaToIssueView()
        {
            InitializeComponent();
        }
    }
}
