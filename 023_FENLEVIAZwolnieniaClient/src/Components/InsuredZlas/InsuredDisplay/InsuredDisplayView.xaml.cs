namespace FENLEVIA.Zwolnienia.Client.Components.InsuredZlas.InsuredDisplay
{
    public partial class InsuredDisplayView
    {
        public InsuredDisplayView()
        {
            InitializeComponent();
        }
    }
}
