/*
 * Flags through one read-only boolean property whether an item can be removed.
 */
namespace FENLEVIA.WPF.Common.Controls.Model.Interface
{
    public interface ICanBeRemoved
    {
        bool CanBeRemoved { get; }
    }
}
