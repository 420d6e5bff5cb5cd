/*
 * A WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Zla.AdditionalData
{
    public partial class AdditionalDataView : UserControl
    {
        public AdditionalDataView()
        {
            InitializeComponent();
        }
    }
}
