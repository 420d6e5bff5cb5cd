/*
 * Extends IPageElement with an array of child page elements, allowing a tree of elements.
 */
namespace FENLEVIA.WPF.Common.Controls.Model.Api
{
    public interface INestedPageElement : IPageElement
    {
        IPageElement[] Childs { get; }
    }
}
