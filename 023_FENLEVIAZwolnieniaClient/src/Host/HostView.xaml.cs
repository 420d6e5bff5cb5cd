namespace FENLEVIA.Zwolnienia.Client.Host
{
    public partial class HostView
    {
        public HostView()
        {
            InitializeComponent();
        }
    }
}
