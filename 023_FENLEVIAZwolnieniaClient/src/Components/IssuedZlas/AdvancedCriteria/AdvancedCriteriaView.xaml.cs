namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.AdvancedCriteria
{
    public partial class AdvancedCriteriaView
    {
        public AdvancedCriteriaView()
        {
            InitializeComponent();
        }
    }
}
