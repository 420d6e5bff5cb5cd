using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.MpWebMessages.WebMessage
{
    public partial class WebMessageView : UserControl
    {
        public WebMessageView()
        {
            // Must run first, as the XAML-declared controls exist only afterwards.
            InitializeComponent();
        }
    }
}
