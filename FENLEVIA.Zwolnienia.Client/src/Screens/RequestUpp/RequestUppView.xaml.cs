/*
 * A WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Screens.RequestUpp
{
    public partial class RequestUppView : UserControl
    {
        public RequestUppView()
        {
            InitializeComponent();
        }
    }
}
