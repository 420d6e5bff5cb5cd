namespace FENLEVIA.Zwolnienia.Client.Zla.Pwdl
{
    public partial class PwdlView
    {
        public PwdlView()
        {
            InitializeComponent();
        }
    }
}
