/*
 * A WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Screens.PreviewZla
{
    public partial class PreviewZlaView : UserControl
    {
        public PreviewZlaView()
        {
            InitializeComponent();
        }
    }
}
