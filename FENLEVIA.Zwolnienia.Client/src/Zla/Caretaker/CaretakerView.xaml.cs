/*
 * A WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Zla.Caretaker
{
    public partial class CaretakerView : UserControl
    {
        public CaretakerView()
        {
            InitializeComponent();
        }
    }
}
