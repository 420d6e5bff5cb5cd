namespace FENLEVIA.Zwolnienia.Client.Zla.PayerId
{
    public partial class PayerIdView
    {
        public PayerIdView()
        {
            InitializeComponent();
        }
    }
}
