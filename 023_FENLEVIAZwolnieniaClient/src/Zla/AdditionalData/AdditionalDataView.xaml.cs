namespace FENLEVIA.Zwolnienia.Client.Zla.AdditionalData
{
    public partial class AdditionalDataView
    {
        public AdditionalDataView()
        {
            InitializeComponent();
        }
    }
}
