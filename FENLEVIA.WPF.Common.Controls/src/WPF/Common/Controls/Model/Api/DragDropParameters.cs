using System.Windows;

namespace FENLEVIA.WPF.Common.Controls.Model.Api
{
    /// <summary>
    /// What a drop carries: the dragged element's data context, the drop area's parameter and the
    /// raw data object.
    /// </summary>
    public class DragDropParameters
    {
        public object DataContext { get; }
        public object DropParameter { get; }
        public IDataObject Data { get; }

        public DragDropParameters(object dataContext, object dropParameter, IDataObject data)
        {
            DataContext = dataContext;
            DropParameter = dropParameter;
            Data = data;
        }
    }
}
