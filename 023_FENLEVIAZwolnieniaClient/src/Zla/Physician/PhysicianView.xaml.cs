namespace FENLEVIA.Zwolnienia.Client.Zla.Physician
{
    public partial class PhysicianView
    {
        public PhysicianView()
        {
            InitializeComponent();
        }
    }
}
