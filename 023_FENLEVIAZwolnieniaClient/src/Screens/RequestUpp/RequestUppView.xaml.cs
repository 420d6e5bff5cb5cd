namespace FENLEVIA.Zwolnienia.Client.Screens.RequestUpp
{
    public partial class RequestUppView
    {
        public RequestUppView()
        {
            InitializeComponent();
        }
    }
}
