/*
 * Exposes a file entry's id, name, description and thumbnail bytes as read-only properties.
 */
namespace FENLEVIA.WPF.Common.Controls.Model.Api
{
    public interface IFileElement
    {
        string Id { get; }
        string Name { get; }
        string Description { get; }
        byte[] Thumbnail { get; }
    }
}
