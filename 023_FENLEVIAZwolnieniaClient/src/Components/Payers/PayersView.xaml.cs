namespace FENLEVIA.Zwolnienia.Client.Components.Payers
{
    public partial class PayersView
    {
        public PayersView()
        {
            InitializeComponent();
        }
    }
}
