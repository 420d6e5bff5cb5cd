namespace FENLEVIA.Zwolnienia.Client.Screens.IssuedZlaSummary.SingleIssuedZla
{
    public partial class SingleIssuedZlaView
    {
        public SingleIssuedZlaView()
        {
            InitializeComponent();
        }
    }
}
