namespace FENLEVIA.Zwolnienia.Client.Components.Settings.SpecifyUser
{
    public partial class SpecifyUserView
    {
        public SpecifyUserView()
        {
            InitializeComponent();
        }
    }
}
