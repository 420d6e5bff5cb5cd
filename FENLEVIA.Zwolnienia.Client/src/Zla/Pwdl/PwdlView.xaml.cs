/*
 * WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Zla.Pwdl
{
    public partial class PwdlView : UserControl
    {
        public PwdlView()
        {
            InitializeComponent();
        }
    }
}
