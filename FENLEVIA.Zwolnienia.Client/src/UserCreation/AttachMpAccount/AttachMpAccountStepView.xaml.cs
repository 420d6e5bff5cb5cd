/*
 * A plain WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.UserCreation.AttachMpAccount
{
    public partial class AttachMpAccountStepView : UserControl
    {
        public AttachMpAccountStepView()
        {
            InitializeComponent();
        }
    }
}
