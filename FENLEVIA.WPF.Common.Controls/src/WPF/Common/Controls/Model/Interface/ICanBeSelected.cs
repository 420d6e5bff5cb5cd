/*
 * Flags through one read-only boolean property whether an item can be selected.
 */
namespace FENLEVIA.WPF.Common.Controls.Model.Interface
{
    public interface ICanBeSelected
    {
        bool CanBeSelected { get; }
    }
}
