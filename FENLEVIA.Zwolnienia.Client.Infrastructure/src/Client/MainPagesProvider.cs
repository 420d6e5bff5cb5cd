/*
 * Holds the toolbar page metadata array given at construction and returns that same array on every
 * Get call.
 */
namespace FENLEVIA.Zwolnienia.Client.Infrastructure.Client
{
    public class MainPagesProvider : IMainPagesProvider
    {
        private readonly IToolbarPageMetadata[] _pages;

        public MainPagesProvider(IToolbarPageMetadata[] pages)
        {
            _pages = pages;
        }
        public IToolbarPageMetadata[] Get()
        {
            return _pages;
        }
        
    }
}
