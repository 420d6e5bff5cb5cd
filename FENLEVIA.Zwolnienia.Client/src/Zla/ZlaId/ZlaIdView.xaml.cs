/*
 * WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Zla.ZlaId
{
    public partial class ZlaIdView : UserControl
    {
        public ZlaIdView()
        {
            InitializeComponent();
        }
    }
}
