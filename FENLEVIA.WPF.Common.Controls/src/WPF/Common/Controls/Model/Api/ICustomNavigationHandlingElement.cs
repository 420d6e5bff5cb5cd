/*
 * Lets an element take a navigation request given the current page element, returning a bool.
 */
namespace FENLEVIA.WPF.Common.Controls.Model.Api
{
    public interface ICustomNavigationHandlingElement
    {
        bool HandleNavigationReuqest(IPageElement current);
    }
}
