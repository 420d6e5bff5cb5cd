/*
 * WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Zla.Codes
{
    public partial class CodesView : UserControl
    {
        public CodesView()
        {
            InitializeComponent();
        }
    }
}
