/*
 * A plain WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.Settings.SpecifyUser
{
    public partial class SpecifyUserView : UserControl
    {
        public SpecifyUserView()
        {
            InitializeComponent();
        }
    }
}
