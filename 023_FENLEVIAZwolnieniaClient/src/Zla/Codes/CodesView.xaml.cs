namespace FENLEVIA.Zwolnienia.Client.Zla.Codes
{
    public partial class CodesView
    {
        public CodesView()
        {
            InitializeComponent();
        }
    }
}
