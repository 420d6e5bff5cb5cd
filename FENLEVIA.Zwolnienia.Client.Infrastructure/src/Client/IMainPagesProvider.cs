/*
 * Contract returning the toolbar page metadata entries for the main pages.
 */
namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Client
{
    public interface IMainPagesProvider
    {
        IToolbarPageMetadata[] Get();
    }
}
