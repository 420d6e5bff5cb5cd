namespace FENLEVIA.Zwolnienia.Client.Components.MpValsatraMessages
{
    public partial class MpValsatraMessagesView
    {
        public MpValsatraMessagesView()
        {
            InitializeComponent();
        }
    }
}
