using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.Paginator
{
    public partial class PaginatorView : UserControl
    {
        public PaginatorView()
        {
            // Builds the control tree from XAML; without it the view is empty.
            InitializeComponent();
        }
    }
}
