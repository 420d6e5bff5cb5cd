/*
 * WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Zla
{
    public partial class ZlaView : UserControl
    {
        public ZlaView()
        {
            InitializeComponent();
        }
    }
}
