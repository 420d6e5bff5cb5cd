namespace FENLEVIA.Zwolnienia.Client.Zla
{
    public partial class ZlaView
    {
        public ZlaView()
        {
            InitializeComponent();
        }
    }
}
