/*
 * Carries one read-only flag, set at construction and false when the argument is omitted.
 */
namespace FENLEVIA.WPF.Common.Controls.Model.EventArgs
{
    public class SlotDescriptionEventArgs
    {
        public bool IsDragAndDropInProgress { get; private set; }
        public SlotDescriptionEventArgs(bool isDragAndDropInProgress = false)
        {
            IsDragAndDropInProgress = isDragAndDropInProgress;
        }
    }
}
