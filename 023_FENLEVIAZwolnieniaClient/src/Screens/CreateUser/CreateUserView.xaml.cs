namespace FENLEVIA.Zwolnienia.Client.Screens.CreateUser
{
    public partial class CreateUserView
    {
        public CreateUserView()
        {
            InitializeComponent();
        }
    }
}
