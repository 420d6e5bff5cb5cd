/*
 * Code-behind for the execution semaphore view; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace FENLEVIA.WPF.Components.Components.ExecutionSemaphore
{
    public partial class ExecutionSemaphoreView : UserControl
    {
        public ExecutionSemaphoreView()
        {
            InitializeComponent();
        }
    }
}
