/*
 * WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Zla.PayerId
{
    public partial class PayerIdView : UserControl
    {
        public PayerIdView()
        {
            InitializeComponent();
        }
    }
}
