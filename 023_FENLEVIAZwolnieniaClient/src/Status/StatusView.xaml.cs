namespace FENLEVIA.Zwolnienia.Client.Status
{
    public partial class StatusView
    {
        public StatusView()
        {
            InitializeComponent();
        }
    }
}
