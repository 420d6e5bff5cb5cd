using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Zla.Icd10
{
    public partial class Icd10View : UserControl
    {
        public Icd10View()
        {
            InitializeComponent();
        }
    }
}
