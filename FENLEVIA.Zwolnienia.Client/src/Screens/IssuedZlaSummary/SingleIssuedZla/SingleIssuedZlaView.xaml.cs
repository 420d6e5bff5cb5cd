/*
 * A plain WPF user control whose constructor does nothing but load its XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Screens.IssuedZlaSummary.SingleIssuedZla
{
    public partial class SingleIssuedZlaView : UserControl
    {
        public SingleIssuedZlaView()
        {
            InitializeComponent();
        }
    }
}
