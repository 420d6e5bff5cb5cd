/*
 * WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Zla.Leave
{
    public partial class LeaveView : UserControl
    {
        public LeaveView()
        {
            InitializeComponent();
        }
    }
}
