namespace FENLEVIA.Zwolnienia.Client.Components.DatePeriod
{
    public partial class DatePeriodView
    {
        public DatePeriodView()
        {
            InitializeComponent();
        }
    }
}
