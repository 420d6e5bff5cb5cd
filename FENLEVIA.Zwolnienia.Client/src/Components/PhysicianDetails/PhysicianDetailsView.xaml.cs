/*
 * A plain WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.PhysicianDetails
{
    public partial class PhysicianDetailsView : UserControl
    {
        public PhysicianDetailsView()
        {
            InitializeComponent();
        }
    }
}
