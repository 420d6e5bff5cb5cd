/*
 * WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Zla.Address
{
    public partial class AddressView : UserControl
    {
        public AddressView()
        {
            InitializeComponent();
        }
    }
}
