/*
 * Pairs a text template's name with its content string, both read-only.
 */
namespace FENLEVIA.WPF.Common.Controls.Model.Api
{
    public interface ITextTemplate
    {
        string Name { get; }
        string Content { get; }
    }
}
