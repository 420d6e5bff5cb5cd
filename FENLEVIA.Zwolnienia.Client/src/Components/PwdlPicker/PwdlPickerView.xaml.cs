/*
 * A WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.PwdlPicker
{
    public partial class PwdlPickerView : UserControl
    {
        public PwdlPickerView()
        {
            InitializeComponent();
        }
    }
}
