namespace FENLEVIA.Zwolnienia.Client.Components.ConnectedZlas
{
    public partial class ConnectedZlasView
    {
        public ConnectedZlasView()
        {
            InitializeComponent();
        }
    }
}
