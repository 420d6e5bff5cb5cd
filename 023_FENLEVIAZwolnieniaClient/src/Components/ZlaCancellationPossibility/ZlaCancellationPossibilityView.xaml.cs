namespace FENLEVIA.Zwolnienia.Client.Components.ZlaCancellationPossibility
{
    public partial class ZlaCancellationPossibilityView
    {
        public ZlaCancellationPossibilityView()
        {
            InitializeComponent();
        }
    }
}
