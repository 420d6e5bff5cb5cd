namespace FENLEVIA.Zwolnienia.Client.Components.ZlaList
{
    public partial class ZlaListView
    {
        public ZlaListView()
        {
            InitializeComponent();
        }
    }
}
