/*
 * A plain WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaValidation
{
    public partial class ZlaValidationView : UserControl
    {
        public ZlaValidationView()
        {
            InitializeComponent();
        }
    }
}
