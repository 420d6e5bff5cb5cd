/*
 * A plain WPF user control whose constructor does nothing but load its XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaCancellationPossibility
{
    public partial class ZlaCancellationPossibilityView : UserControl
    {
        public ZlaCancellationPossibilityView()
        {
            InitializeComponent();
        }
    }
}
