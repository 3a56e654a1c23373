// Replacement for the client's shared UI library: the base of the console pages that live in the
// other assemblies. A page one level below the console goes back as GetConnected does; a page two
// levels below, under Preferences, goes back as GeneralProperties does.
using System.Windows;
using System.Windows.Controls;

namespace com.ibm.team.foundation.ui
{
    public abstract class BrowsePage : UserControl, ISharedPageControl
    {
        private readonly int depth;
        private readonly string title;
        private readonly string summary;
        private readonly string link;

        /// <param name="depth">1 below the console, 2 below one of its pages</param>
        protected BrowsePage(int depth, string title, string summary, string link)
        {
            this.depth = depth;
            this.title = title;
            this.summary = summary;
            this.link = link;
        }

        public ISharedPageControl ParentControl { get; set; }

        public BrowseLinksHandler LinksHandler { get; set; }

        public virtual void MakeVisible()
        {
            Visibility = Visibility.Visible;
            SetTopPanel(title, summary);
            LinksHandler.CurrentPage = this;
            ThirdLevelLink = link;
            FourthLevelLink = string.Empty;
        }

        public void SetTopPanel(string panelTitle, string panelSummary)
        {
            ParentControl.SetTopPanel(panelTitle, panelSummary);
        }

        public void OnClickFirstLevelLink()
        {
            (depth == 1 ? ParentControl : ParentControl.ParentControl).MakeVisible();
        }

        public void OnClickSecondLevelLink()
        {
            if (depth == 2)
                ParentControl.MakeVisible();
        }

        public void OnClickThirdLevelLink()
        {
            MakeVisible();
        }

        public void SetValidationError(string message)
        {
            ParentControl.SetValidationError(message);
        }

        public void ClearValidationError()
        {
            ParentControl.ClearValidationError();
        }

        public string FirstLevelLink
        {
            get { return ParentControl.FirstLevelLink; }
            set { ParentControl.FirstLevelLink = value; }
        }

        public string SecondLevelLink
        {
            get { return ParentControl.SecondLevelLink; }
            set { ParentControl.SecondLevelLink = value; }
        }

        public string ThirdLevelLink
        {
            get { return ParentControl.ThirdLevelLink; }
            set { ParentControl.ThirdLevelLink = value; }
        }

        public string FourthLevelLink
        {
            get { return ParentControl.FourthLevelLink; }
            set { ParentControl.FourthLevelLink = value; }
        }
    }
}
