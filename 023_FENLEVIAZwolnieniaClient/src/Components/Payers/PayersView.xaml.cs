using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.Payers
{
    public partial class PayersView : UserControl
    {
        public PayersView()
        {
            InitializeComponent();
        }
    }
}
