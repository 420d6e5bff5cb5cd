namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.IssueZla
{
    public partial class IssueZlaView
    {
        public IssueZlaView()
        {
            InitializeComponent();
        }
    }
}
