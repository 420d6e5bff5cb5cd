/*
 * Code-behind for the finder view; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.WPF.Components.Components.GenericFinder
{
    public partial class GenericFinderView : UserControl
    {
        public GenericFinderView()
        {
            InitializeComponent();
        }
    }
}
