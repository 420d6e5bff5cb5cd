/*
 * Flags through one read-only boolean property whether an item can be previewed.
 */
namespace FENLEVIA.WPF.Common.Controls.Model.Interface
{
    public interface ICanBePreviewed
    {
        bool CanBePreviewed { get; }
    }
}
