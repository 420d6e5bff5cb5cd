/*
 * Code-behind for the address view; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.WPF.Components.Components.Address
{
    public partial class AddressView : UserControl
    {
        public AddressView()
        {
            InitializeComponent();
        }
    }
}
