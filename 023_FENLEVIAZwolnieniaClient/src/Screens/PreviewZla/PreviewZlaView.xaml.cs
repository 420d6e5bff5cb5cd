namespace FENLEVIA.Zwolnienia.Client.Screens.PreviewZla
{
    public partial class PreviewZlaView
    {
        public PreviewZlaView()
        {
            InitializeComponent();
        }
    }
}
