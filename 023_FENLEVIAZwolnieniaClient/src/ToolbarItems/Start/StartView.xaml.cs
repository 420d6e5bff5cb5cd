namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.Start
{
    public partial class StartView
    {
        public StartView()
        {
            InitializeComponent();
        }
    }
}
