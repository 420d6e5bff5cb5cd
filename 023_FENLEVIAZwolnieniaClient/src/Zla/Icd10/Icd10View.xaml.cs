namespace FENLEVIA.Zwolnienia.Client.Zla.Icd10
{
    public partial class Icd10View
    {
        public Icd10View()
        {
            InitializeComponent();
        }
    }
}
