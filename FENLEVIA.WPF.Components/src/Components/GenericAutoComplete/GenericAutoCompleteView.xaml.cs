/*
 * Code-behind for the autocomplete view; its constructor only loads the XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.WPF.Components.Components.GenericAutoComplete
{
    public partial class GenericAutoCompleteView : UserControl
    {
        public GenericAutoCompleteView()
        {
            InitializeComponent();
        }
    }
}
