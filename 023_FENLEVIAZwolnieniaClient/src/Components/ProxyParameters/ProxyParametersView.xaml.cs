namespace FENLEVIA.Zwolnienia.Client.Components.ProxyParameters
{
    public partial class ProxyParametersView
    {
        public ProxyParametersView()
        {
            InitializeComponent();
        }
    }
}
