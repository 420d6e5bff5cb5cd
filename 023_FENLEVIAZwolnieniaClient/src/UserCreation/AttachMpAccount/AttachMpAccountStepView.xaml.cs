namespace FENLEVIA.Zwolnienia.Client.UserCreation.AttachMpAccount
{
    public partial class AttachMpAccountStepView
    {
        public AttachMpAccountStepView()
        {
            InitializeComponent();
        }
    }
}
