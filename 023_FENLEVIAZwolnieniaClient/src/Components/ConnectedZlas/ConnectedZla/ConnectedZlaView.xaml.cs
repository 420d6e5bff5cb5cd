namespace FENLEVIA.Zwolnienia.Client.Components.ConnectedZlas.ConnectedZla
{
    public partial class ConnectedZlaView
    {
        public ConnectedZlaView()
        {
            InitializeComponent();
        }
    }
}
