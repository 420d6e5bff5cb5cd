using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.DocumentKindPicker
{
    public partial class DocumentKindView : UserControl
    {
        public DocumentKindView()
        {
            // Creates the controls declared in XAML; none exist before this call.
            InitializeComponent();
        }
    }
}
