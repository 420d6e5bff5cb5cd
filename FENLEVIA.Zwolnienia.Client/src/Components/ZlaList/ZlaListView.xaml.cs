/*
 * A WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaList
{
    public partial class ZlaListView : UserControl
    {
        public ZlaListView()
        {
            InitializeComponent();
        }
    }
}
