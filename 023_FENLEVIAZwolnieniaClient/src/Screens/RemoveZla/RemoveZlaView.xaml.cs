using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Screens.RemoveZla
{
    public partial class RemoveZlaView : UserControl
    {
        public RemoveZlaView()
        {
            InitializeComponent();
        }
    }
}
