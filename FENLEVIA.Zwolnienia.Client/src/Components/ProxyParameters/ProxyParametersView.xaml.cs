/*
 * A plain WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.ProxyParameters
{
    public partial class ProxyParametersView : UserControl
    {
        public ProxyParametersView()
        {
            InitializeComponent();
        }
    }
}
