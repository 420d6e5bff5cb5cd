namespace FENLEVIA.Zwolnienia.Client.Components.Version
{
    public partial class VersionView
    {
        public VersionView()
        {
            InitializeComponent();
        }
    }
}
