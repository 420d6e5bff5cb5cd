/*
 * A plain WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Screens.IssuedZlaSummary
{
    public partial class IssuedZlaSummaryView : UserControl
    {
        public IssuedZlaSummaryView()
        {
            InitializeComponent();
        }
    }
}
