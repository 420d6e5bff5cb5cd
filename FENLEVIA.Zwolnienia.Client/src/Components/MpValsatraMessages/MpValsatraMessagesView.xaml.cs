using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.MpValsatraMessages
{
    public partial class MpValsatraMessagesView : UserControl
    {
        public MpValsatraMessagesView()
        {
            // Builds the control tree from XAML; without it the view is empty.
            InitializeComponent();
        }
    }
}
