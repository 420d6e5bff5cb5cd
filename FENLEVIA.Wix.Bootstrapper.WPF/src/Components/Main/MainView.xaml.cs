/*
 * Code-behind for the main window; its constructor only loads the XAML.
 */
using System.Windows;

namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Main
{
    public partial class MainView : Window
    {
        public MainView()
        {
            InitializeComponent();
        }
    }
}
