namespace FENLEVIA.Zwolnienia.Client.Toolbar
{
    public partial class ToolbarView
    {
        public ToolbarView()
        {
            InitializeComponent();
        }
    }
}
