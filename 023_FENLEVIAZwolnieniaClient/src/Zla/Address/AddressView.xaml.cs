namespace FENLEVIA.Zwolnienia.Client.Zla.Address
{
    public partial class AddressView
    {
        public AddressView()
        {
            InitializeComponent();
        }
    }
}
