namespace FENLEVIA.Zwolnienia.Client.Components.MpValsatraMessages.ValsatraMessage
{
    public partial class ValsatraMessageView
    {
        public ValsatraMessageView()
        {
            InitializeComponent();
        }
    }
}
