using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.DocumentKindPicker
{
    public partial class DocumentKindPickerView : UserControl
    {
        public DocumentKindPickerView()
        {
            // Builds the control tree from XAML; without it the view is empty.
            InitializeComponent();
        }
    }
}
