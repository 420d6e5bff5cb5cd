/*
 * Wraps a single object in a read-only DataContext property.
 */
namespace FENLEVIA.WPF.Common.Controls.Model
{
    internal class DragDropContainer
    {
        public object DataContext { get; }

        public DragDropContainer(object dataContext)
        {
            DataContext = dataContext;
        }
    }
}
