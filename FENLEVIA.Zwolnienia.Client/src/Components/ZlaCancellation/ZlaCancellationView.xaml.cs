/*
 * A plain WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaCancellation
{
    public partial class ZlaCancellationView : UserControl
    {
        public ZlaCancellationView()
        {
            InitializeComponent();
        }
    }
}
