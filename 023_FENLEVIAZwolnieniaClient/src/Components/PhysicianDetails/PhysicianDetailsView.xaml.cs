namespace FENLEVIA.Zwolnienia.Client.Components.PhysicianDetails
{
    public partial class PhysicianDetailsView
    {
        public PhysicianDetailsView()
        {
            InitializeComponent();
        }
    }
}
