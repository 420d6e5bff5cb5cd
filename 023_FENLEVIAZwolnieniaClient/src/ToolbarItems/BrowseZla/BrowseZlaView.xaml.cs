namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.BrowseZla
{
    public partial class BrowseZlaView
    {
        public BrowseZlaView()
        {
            InitializeComponent();
        }
    }
}
