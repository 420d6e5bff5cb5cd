namespace FENLEVIA.Zwolnienia.Client.Login
{
    public partial class LoginView
    {
        public LoginView()
        {
            InitializeComponent();
        }
    }
}
