/*
 * A plain WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.PhysicianParameters
{
    public partial class PhysicianParametersView : UserControl
    {
        public PhysicianParametersView()
        {
            InitializeComponent();
        }
    }
}
