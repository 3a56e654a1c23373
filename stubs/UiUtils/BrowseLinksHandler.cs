// Replacement for the client's shared UI library: hands each breadcrumb click to the page that
// last made itself current.
namespace com.ibm.team.foundation.ui
{
    public class BrowseLinksHandler
    {
        public BrowseLinksHandler(ISharedPageControl startPage)
        {
            CurrentPage = startPage;
        }

        public ISharedPageControl CurrentPage { get; set; }

        public void OnClickFirstLevelLink()
        {
            CurrentPage.OnClickFirstLevelLink();
        }

        public void OnClickSecondLevelLink()
        {
            CurrentPage.OnClickSecondLevelLink();
        }

        public void OnClickThirdLevelLink()
        {
            CurrentPage.OnClickThirdLevelLink();
        }
    }
}
