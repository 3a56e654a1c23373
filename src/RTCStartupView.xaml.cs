using System;
using System.ComponentModel;
using System.Windows;
using com.ibm.team.foundation.core.explorer.events;
using com.ibm.team.foundation.ui;
using com.ibm.team.foundation.ui.dialogs;
using com.ibm.team.foundation.ui.util;
using com.ibm.team.foundation.ui.wpf;
using com.ibm.team.process.ui;
using com.ibm.team.process.ui.authentication;
using com.ibm.team.process.ui.dialogs;
using com.ibm.team.repository.common;
using com.ibm.team.repository.explorer.repositoryconnections;
using com.ibm.team.explorer.admin.resources;
using com.ibm.team.explorer.scm;
using com.ibm.team.explorer.scm.util;

namespace com.ibm.team.explorer.admin {
    /// <summary>
    /// Interaction logic for RTCStartupView.xaml
    /// </summary>
    public partial class RTCStartupView : System.Windows.Controls.UserControl, ISharedPageControl, INotifyPropertyChanged {
        private BrowseLinksHandler linksHandler;
        private string firstLevelLink;
        private string secondLevelLink;
        private string thirdLevelLink;
        private string fourthLevelLink;

        public RTCStartupView() {
            InitializeComponent();
            // The breadcrumb TextBlocks bind to FirstLevelLink through FourthLevelLink, so the
            // data context has to be this control.
            this.DataContext = this;
            ConnectionsControl.ParentControl = this;
            PropertiesControl.ParentControl = this;
            GetConnectedPage.ParentControl = this;
            SourceControlPage.ParentControl = this;
            // The setter also hands the same handler to all four child pages, so every page shares
            // one breadcrumb handler.
            LinksHandler = new BrowseLinksHandler(this);
            ConnectionsControl.LinksHandler = LinksHandler;
            PropertiesControl.LinksHandler = LinksHandler;
            GetConnectedPage.LinksHandler = LinksHandler;
            SourceControlPage.LinksHandler = LinksHandler;

            //INIT SOME WIDGET TOOLTIPS
            AcceptTeamInvite_Link.ToolTip = WinExplorerConsoleResources.Accept_Team_Invite_Tooltip;
            CreateRepoConnection_Link.ToolTip = WinExplorerConsoleResources.Create_Repository_Connection_Tooltip;
            TAN_Link.ToolTip = WinExplorerConsoleResources.Manage_Artifacts_Tooltip;
            Get_Connected_Link.ToolTip = WinExplorerConsoleResources.Get_Connected_Link_Tooltip;
            Scm_Link.ToolTip = WinExplorerConsoleResources.Scm_Link_Tooltip;
            LoadRepoWorkspace_Link.ToolTip = WinExplorerConsoleResources.LoadRepoWorkspace_Link_Tooltip;
            ShareFolder_Link.ToolTip = WinExplorerConsoleResources.ShareFolder_Link_Tooltip;
            Preferences_Link.ToolTip = WinExplorerConsoleResources.Manage_Preferences_Tooltip;

            help_Button.ToolTip = ProductHelpUtil.HelpToolTip;
            helpBtn_Image.Source = ProductHelpUtil.HelpIcon;

            // Show the connections once a connection is created and authenticated
            AdminConsoleEventsMediator.DefaultInstance.ConnectedToJazz += new EventHandler<EventArgs>(OnConnectedToJazz);

            MakeVisible();
        }

        private void OnConnectedToJazz(object sender, EventArgs e) {
            ShowTeamArtifacts();
        }

        //EVENT HANDLERS FOR GET CONNECTED MAIN PAGE
        private void OnGetConnected(object sender, RoutedEventArgs e) {
            GotoGetConnectedPage();
        }

        private void GotoGetConnectedPage() {
            // Hide the start links before showing the target page, so the two never overlap in the
            // shared Grid cell.
            Startup_Panel.Visibility = Visibility.Collapsed;
            GetConnectedPage.MakeVisible();
            GetConnectedPage.Visibility = Visibility.Visible;

            // Each navigation step also switches the help area to match the page now showing.
            Help_Panel.DisplayGetConnectedHelp();
        }

        // Handle the first level operations for "Get Connected"
        private void OnAcceptTeamInvite(object sender, RoutedEventArgs e) {
            AcceptTeamInviteDialog dialog = new AcceptTeamInviteDialog(this);
            WPFUtil.ShowModalDialog(dialog);

            // ShowModalDialog returns only after the dialog closes, so JoinSuccessful holds the
            // final result here. The follow-up is offered only after a join succeeds.
            if (dialog.JoinSuccessful) {
                // Offer to open project web UI
                FollowUpTeamJoin followup = new FollowUpTeamJoin(this);
                WPFUtil.ShowModalDialog(followup);
            }
        }

        private void OnCreateRepositoryConnection(object sender, RoutedEventArgs e) {
            ITeamRepository repo = RepositoryConnectionUtils.CreateNewRepositoryConnection(this);
            // On a null result the start page stays as it is.
            if (repo != null) {
                ShowTeamArtifacts();
            }
        }

        private void OnMoreGetConnected(object sender, RoutedEventArgs e) {
            GotoGetConnectedPage();
        }

        // Source control panel & navigation
        private void OnScm(object sender, RoutedEventArgs e) {
            ShowSourceControlPage();
        }
        private void ShowSourceControlPage() {
            Startup_Panel.Visibility = Visibility.Collapsed;
            SourceControlPage.MakeVisible();
            SourceControlPage.Visibility = Visibility.Visible;

            Help_Panel.DisplaySourceControlHelp();
        }

        // Handle the first level operations for "Source control"
        private void OnLoadRepositoryWorkspace(object sender, RoutedEventArgs e) {
            LoadRepositoryWorkspaceHelper.DefaultInstance.LoadRepositoryWorkspace(this);
        }
        private void OnShareFolder(object sender, RoutedEventArgs e) {
            ShareToJazzHelper.DefaultInstance.ShareToJazz(this);
        }
        private void OnMoreScm(object sender, RoutedEventArgs e) {
            ShowSourceControlPage();
        }

        // Properties page & navigation
        private void OnManageRTCProperties(object sender, RoutedEventArgs e) {
            Startup_Panel.Visibility = Visibility.Collapsed;
            PropertiesControl.MakeVisible();
            PropertiesControl.Visibility = Visibility.Visible;

            Help_Panel.DisplayPreferencesHelp();
        }

        // Console page & navigation
        private void OnManageTeamArtifacts(object sender, RoutedEventArgs e) {
            ShowTeamArtifacts();            
        }

        public void ShowTeamArtifacts() {
            Startup_Panel.Visibility = Visibility.Collapsed;
            // The event can come while Get Connected is showing, and the two share one Grid cell.
            GetConnectedPage.Visibility = Visibility.Collapsed;
            ConnectionsControl.MakeVisible();
            ConnectionsControl.Visibility = Visibility.Visible;

            // Team artifacts help is shown whether this is reached from the link, a new connection
            // or the ConnectedToJazz event.
            Help_Panel.DisplayTANHelp();
        }

        /// <summary>
        /// Show related objects when this browse page is selected
        /// </summary>
        public void MakeVisible() {
            //Set all subordinate usercontrols to hidden
            PropertiesControl.Visibility = Visibility.Collapsed;
            // The startup panel and the four child pages share one Grid cell, so collapsing all
            // but one decides which page is seen.
            ConnectionsControl.Visibility = Visibility.Collapsed;
            GetConnectedPage.Visibility = Visibility.Collapsed;
            SourceControlPage.Visibility = Visibility.Collapsed;

            //Show the Startup panel
            Startup_Panel.Visibility = Visibility.Visible;

            //Set Top Panel
            SetTopPanel(WinExplorerConsoleResources.Admin_Console_Title, WinExplorerConsoleResources.Admin_Console_Summary);

            // Set the links 
            LinksHandler.CurrentPage = this;
            // This resets the breadcrumb to the first level only. Empty lower levels collapse
            // their " > " separators, so the crumb reads just the console link.
            SetLinkData();

            Help_Panel.DisplayAdminPanelHelp();
        }

        /// <summary>
        /// Set the top panel bits
        /// </summary>
        public void SetTopPanel(string panelTitle, string panelSummary) {
            TopStackPanel.PanelName = panelTitle;
            TopStackPanel.PanelSummary = panelSummary;
        }

        #region ISharedPageControl Members
        /// <summary>
        /// Link is clicked
        /// </summary>
        public void OnClickFirstLevelLink() {
        }

        /// <summary>
        /// Link is clicked
        /// </summary>
        public void OnClickSecondLevelLink() {
        }

        /// <summary>
        /// Link is clicked
        /// </summary>
        public void OnClickThirdLevelLink() {
        }

        /// <summary>
        /// This is the top of the page tree, so it reports no parent and ignores any parent it is
        /// given.
        /// </summary>
        public ISharedPageControl ParentControl {
            get {
                return null;   // This is the top-level control
            }
            set {
                //Ignore it.
            }
        }
        #endregion

        #region Documentation buttons (scm, feedback, about RTC)
        // Link to SCM documentation
        private void HelpButton_Click(object sender, RoutedEventArgs e) {
            // Call out to process UI code to open non-eclipse specific help
            WebUIEnvironment.CurrentWebClientUIProvider.OpenWebURL("http://help.example/topics/t_scm_shell_intro.html");
        }

        // Show about RTC
        private void About_Button_Click(object sender, RoutedEventArgs e) {
            // Open the about RTC dialog
            AboutRTC dialog = new AboutRTC(null);
            WPFUtil.ShowModalDialog(dialog);
        }

        private void Report_Button_Click(object sender, RoutedEventArgs e) {
            // Open the report a bug URL
            WebUIEnvironment.CurrentWebClientUIProvider.OpenWebURL("https://community.example/projects/tracker#action=newWorkItem");
        }

        private void Forums_Button_Click(object sender, RoutedEventArgs e) {
            // Open the forums URL
            WebUIEnvironment.CurrentWebClientUIProvider.OpenWebURL("https://community.example/forums/");
        }

        #endregion


        #region Top Panel Methods

        /// <summary>
        /// Sets the back linking data based on the starting page, top section and bottom section
        /// </summary>
        private void SetLinkData() {
            // The first level has no separator and is never collapsed, so it always shows.
            FirstLevelLink = WinExplorerConsoleResources.Admin_Console_Link;
            SecondLevelLink = string.Empty;
            ThirdLevelLink = string.Empty;
            FourthLevelLink = string.Empty;
        }

        /// <summary>
        /// Fourth level click event handler
        /// </summary>
        private void FourthLevelLinkClicked(object sender, RoutedEventArgs e) {
        }

        /// <summary>
        /// Breadcrumb clicks go to the shared handler, which acts on whichever page last set itself
        /// as CurrentPage.
        /// </summary>
        private void ThirdLevelLinkClicked(object sender, RoutedEventArgs e) {
            LinksHandler.OnClickThirdLevelLink();
        }

        private void SecondLevelLinkClicked(object sender, RoutedEventArgs e) {
            LinksHandler.OnClickSecondLevelLink();
        }

        private void FirstLevelLinkClicked(object sender, RoutedEventArgs e) {
            LinksHandler.OnClickFirstLevelLink();
        }

        /// <summary>
        /// Set the Error text
        /// </summary>
        /// <param name="message">message text</param>
        public void SetValidationError(string message) {
            // Errors are shown in the top panel, which also carries the title and summary set by
            // SetTopPanel.
            TopStackPanel.OnError(message);
        }

        /// <summary>
        /// Clear the error text
        /// </summary>
        public void ClearValidationError() {
            TopStackPanel.ClearError();
        }
        #endregion

        #region Binding Properties

        /// <summary>
        /// Setting the handler also pushes it to every child page, so the pages never hold
        /// different handlers.
        /// </summary>
        public BrowseLinksHandler LinksHandler {
            get { return linksHandler; }
            set {
                linksHandler = value;
                this.ConnectionsControl.LinksHandler = value;
                this.PropertiesControl.LinksHandler = value;
                this.GetConnectedPage.LinksHandler = value;
                this.SourceControlPage.LinksHandler = value;
            }
        }

        public string FirstLevelLink {
            get { return firstLevelLink; }
            set {
                firstLevelLink = value;
                NotifyPropertyChanged("FirstLevelLink");
            }
        }

        public string SecondLevelLink {
            get { return secondLevelLink; }
            set {
                secondLevelLink = value;
                NotifyPropertyChanged("SecondLevelLink");
                // if the link is not computed or is null, hide the separator
                if (!String.IsNullOrEmpty(secondLevelLink)) {
                    Outer_Second_Level_Link_Text_Block.Visibility = Visibility.Visible;
                } else {
                    Outer_Second_Level_Link_Text_Block.Visibility = Visibility.Collapsed;
                }
            }
        }

        public string ThirdLevelLink {
            get { return thirdLevelLink; }
            set {
                thirdLevelLink = value;
                NotifyPropertyChanged("ThirdLevelLink");
                // if the link is not computed or is null, hide the separator
                if (!String.IsNullOrEmpty(thirdLevelLink)) {
                    Outer_Third_Level_Link_Text_Block.Visibility = Visibility.Visible;
                } else {
                    Outer_Third_Level_Link_Text_Block.Visibility = Visibility.Collapsed;
                }
            }
        }

        public string FourthLevelLink {
            get { return fourthLevelLink; }
            set {
                fourthLevelLink = value;
                NotifyPropertyChanged("FourthLevelLink");
                // if the link is not computed or is null, hide the separator
                if (!String.IsNullOrEmpty(fourthLevelLink)) {
                    Outer_Fourth_Level_Link_Text_Block.Visibility = Visibility.Visible;
                } else {
                    Outer_Fourth_Level_Link_Text_Block.Visibility = Visibility.Collapsed;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String propertyName) {
            // PropertyChanged stays null until a binding subscribes, so the null check prevents a
            // NullReferenceException when the setters run before binding.
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        public void CleanUp() {
            // Call this when the view is discarded, so it and the connections page drop their
            // event subscriptions.
            ConnectionsControl.RemoveSubscriptions();
            AdminConsoleEventsMediator.DefaultInstance.ConnectedToJazz -= new EventHandler<EventArgs>(OnConnectedToJazz);
        }
    }
}
