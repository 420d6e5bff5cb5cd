/*
 * A WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaUpp
{
    public partial class ZlaUppView : UserControl
    {
        public ZlaUppView()
        {
            InitializeComponent();
        }
    }
}
