namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.Finder
{
    public partial class IssuedZlasFinderView
    {
        public IssuedZlasFinderView()
        {
            InitializeComponent();
        }
    }
}
