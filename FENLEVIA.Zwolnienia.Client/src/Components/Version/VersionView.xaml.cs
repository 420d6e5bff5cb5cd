/*
 * A WPF user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FENLEVIA.Zwolnienia.Client.Components.Version
{
    public partial class VersionView : UserControl
    {
        public VersionView()
        {
            InitializeComponent();
        }
    }
}
