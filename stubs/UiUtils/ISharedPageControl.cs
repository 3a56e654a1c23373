// Replacement for the client's shared UI library: the contract every console page implements
// so that breadcrumb clicks, titles and validation errors can be passed between pages.
namespace com.ibm.team.foundation.ui
{
    public interface ISharedPageControl
    {
        void MakeVisible();
        void SetTopPanel(string panelTitle, string panelSummary);
        void OnClickFirstLevelLink();
        void OnClickSecondLevelLink();
        void OnClickThirdLevelLink();
        void SetValidationError(string message);
        void ClearValidationError();
        ISharedPageControl ParentControl { get; set; }
        string FirstLevelLink { get; set; }
        string SecondLevelLink { get; set; }
        string ThirdLevelLink { get; set; }
        string FourthLevelLink { get; set; }
    }
}
