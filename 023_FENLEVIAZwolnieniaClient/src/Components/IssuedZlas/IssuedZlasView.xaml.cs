namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas
{
    public partial class IssuedZlasView
    {
        public IssuedZlasView()
        {
            InitializeComponent();
        }
    }
}
