using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.DatePeriod
{
    public partial class DatePeriodView : UserControl
    {
        public DatePeriodView()
        {
            // Must run first, as the XAML-declared controls exist only afterwards.
            InitializeComponent();
        }
    }
}
