namespace FENLEVIA.Zwolnienia.Client.Components.MpWebMessages
{
    public partial class MpWebMessagesView
    {
        public MpWebMessagesView()
        {
            InitializeComponent();
        }
    }
}
