using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.Payers.Payer
{
    public partial class PayerView : UserControl
    {
        public PayerView()
        {
            // Creates the controls declared in XAML; none exist before this call.
            InitializeComponent();
        }
    }
}
