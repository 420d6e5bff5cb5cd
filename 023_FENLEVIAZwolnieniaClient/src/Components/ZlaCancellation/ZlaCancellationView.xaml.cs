namespace FENLEVIA.Zwolnienia.Client.Components.ZlaCancellation
{
    public partial class ZlaCancellationView
    {
        public ZlaCancellationView()
        {
            InitializeComponent();
        }
    }
}
