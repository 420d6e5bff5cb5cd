namespace FENLEVIA.Zwolnienia.Client.Zla.Leave
{
    public partial class LeaveView
    {
        public LeaveView()
        {
            InitializeComponent();
        }
    }
}
