/*
 * Gives a tile a read-only name and description, both plain strings.
 */
namespace FENLEVIA.WPF.Common.Controls.Model.Api
{
    public interface ITile
    {
        string Name { get; }
        string Description { get; }
    }
}
