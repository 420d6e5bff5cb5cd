namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.Settings
{
    public partial class SettingsView
    {
        public SettingsView()
        {
            InitializeComponent();
        }
    }
}
