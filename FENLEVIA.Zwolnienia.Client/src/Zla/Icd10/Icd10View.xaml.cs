using System.Windows.Controls;
using System.Windows.Input;
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.Client.Zla.Icd10
{
    public partial class Icd10View : UserControl
    {
        public Icd10View()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A double-clicked suggestion is picked, so its letter codes are suggested too.
        /// </summary>
        private void OnSuggestionPicked(object sender, MouseButtonEventArgs e)
        {
            if (((ListBox)sender).SelectedItem is ZusStatisticalDiseaseCodeDto dto)
            {
                ((Icd10ViewModel)DataContext).RequestPick(dto);
            }
        }
    }
}
