namespace FENLEVIA.Zwolnienia.Client.Screens.IssuedZlaSummary
{
    public partial class IssuedZlaSummaryView
    {
        public IssuedZlaSummaryView()
        {
            InitializeComponent();
        }
    }
}
