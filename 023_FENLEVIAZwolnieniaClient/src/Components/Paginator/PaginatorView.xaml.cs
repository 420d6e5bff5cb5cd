namespace FENLEVIA.Zwolnienia.Client.Components.Paginator
{
    public partial class PaginatorView
    {
        public PaginatorView()
        {
            InitializeComponent();
        }
    }
}
