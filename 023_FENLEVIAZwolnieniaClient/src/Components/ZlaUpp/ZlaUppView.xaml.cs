namespace FENLEVIA.Zwolnienia.Client.Components.ZlaUpp
{
    public partial class ZlaUppView
    {
        public ZlaUppView()
        {
            InitializeComponent();
        }
    }
}
