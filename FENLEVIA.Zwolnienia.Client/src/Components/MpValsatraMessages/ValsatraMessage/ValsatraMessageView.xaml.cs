using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.MpValsatraMessages.ValsatraMessage
{
    public partial class ValsatraMessageView : UserControl
    {
        public ValsatraMessageView()
        {
            // Creates the controls declared in XAML; none exist before this call.
            InitializeComponent();
        }
    }
}
