namespace FENLEVIA.Zwolnienia.Client.Zla.ZlaId
{
    public partial class ZlaIdView
    {
        public ZlaIdView()
        {
            InitializeComponent();
        }
    }
}
