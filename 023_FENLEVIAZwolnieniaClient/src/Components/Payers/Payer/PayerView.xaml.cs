namespace FENLEVIA.Zwolnienia.Client.Components.Payers.Payer
{
    public partial class PayerView
    {
        public PayerView()
        {
            InitializeComponent();
        }
    }
}
