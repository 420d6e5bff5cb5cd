/*
 * A WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Zla.Physician
{
    public partial class PhysicianView : UserControl
    {
        public PhysicianView()
        {
            InitializeComponent();
        }
    }
}
