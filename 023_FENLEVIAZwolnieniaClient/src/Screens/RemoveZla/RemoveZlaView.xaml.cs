namespace FENLEVIA.Zwolnienia.Client.Screens.RemoveZla
{
    public partial class RemoveZlaView
    {
        public RemoveZlaView()
        {
            InitializeComponent();
        }
    }
}
