using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.MpWebMessages
{
    public partial class MpWebMessagesView : UserControl
    {
        public MpWebMessagesView()
        {
            // Loads the XAML content; bindings and named controls depend on it.
            InitializeComponent();
        }
    }
}
