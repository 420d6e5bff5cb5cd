namespace FENLEVIA.Zwolnienia.Client.Components.ZlaToIssue
{
    public partial class ZlaToIssueView
    {
        public ZlaToIssueView()
        {
            InitializeComponent();
        }
    }
}
