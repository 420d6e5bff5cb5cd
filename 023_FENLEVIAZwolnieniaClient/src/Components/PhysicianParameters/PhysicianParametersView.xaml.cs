namespace FENLEVIA.Zwolnienia.Client.Components.PhysicianParameters
{
    public partial class PhysicianParametersView
    {
        public PhysicianParametersView()
        {
            InitializeComponent();
        }
    }
}
