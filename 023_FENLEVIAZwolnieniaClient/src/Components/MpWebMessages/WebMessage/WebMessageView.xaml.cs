namespace FENLEVIA.Zwolnienia.Client.Components.MpWebMessages.WebMessage
{
    public partial class WebMessageView
    {
        public WebMessageView()
        {
            InitializeComponent();
        }
    }
}
