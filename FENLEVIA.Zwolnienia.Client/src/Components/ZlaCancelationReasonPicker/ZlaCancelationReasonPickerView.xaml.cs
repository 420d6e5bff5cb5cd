/*
 * A plain WPF user control whose constructor does nothing but load its XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.ZlaCancelationReasonPicker
{
    public partial class ZlaCancelationReasonPickerView : UserControl
    {
        public ZlaCancelationReasonPickerView()
        {
            InitializeComponent();
        }
    }
}
