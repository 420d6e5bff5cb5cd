/*
 * WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Host
{
    public partial class HostView : UserControl
    {
        public HostView()
        {
            InitializeComponent();
        }
    }
}
