/*
 * A start page offering three ways to get connected: accept a team invitation, create a repository
 * connection, or connect to project areas. When a connection completes, the link panel collapses
 * and the shared events mediator is told that Jazz is connected; MakeVisible shows the panel
 * again. Like the preferences page, it passes header, breadcrumb and validation calls to
 * ParentControl only after that property has been set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using com.ibm.team.foundation.ui;
using com.ibm.team.foundation.ui.wpf;
using com.ibm.team.process.ui;
using com.ibm.team.process.ui.authentication;
using com.ibm.team.explorer.admin.resources;
using com.ibm.team.repository.common;
using com.ibm.team.process.ui.dialogs;
using com.ibm.team.foundation.core.explorer.events;

namespace com.ibm.team.explorer.admin
{
    /// <summary>
    /// Interaction logic for GetConnected.xaml
    /// </summary>
    public partial class GetConnected : UserControl, ISharedPageControl
    {
        private bool initialized;
        private ISharedPageControl parentControl;
        private string secondLevelLink;
        private string thirdLevelLink;
        private string fourthLevelLink;
        public GetConnected()
        {
            InitializeComponent();
            AcceptTeamInvite_Link.ToolTip = WinExplorerConsoleResources.Accept_Team_Invite_Tooltip;
            CreateRepoConnection_Link.ToolTip = WinExplorerConsoleResources.Create_Repository_Connection_Tooltip;
            ConnectToProjectArea_Link.ToolTip = WinExplorerConsoleResources.ConnectToProjectArea_Link_Tooltip;
        }

        #region Event Handlers
        private void OnAcceptTeamInvite(object sender, RoutedEventArgs e)
        {
            AcceptTeamInviteDialog dialog = new AcceptTeamInviteDialog(this);
            WPFUtil.ShowModalDialog(dialog);
            // The follow-up dialog opens only after the modal invite dialog has closed with
            // JoinSuccessful set. This page is the parent of both dialogs.
            if (dialog.JoinSuccessful)
            {
                FollowUpTeamJoin followUpDialog = new FollowUpTeamJoin(this);
                WPFUtil.ShowModalDialog(followUpDialog);
            }
        }

        private void OnCreateRepositoryConnection(object sender, RoutedEventArgs e)
        {
            ITeamRepository repo = RepositoryConnectionUtils.CreateNewRepositoryConnection(this);
            // A null repository leaves the panel showing and raises no event.
            if (repo != null)
            {
                OnGetConnected();
            }
        }
        /// <summary>
        /// Shared by two handlers. It hides the links and then raises OnConnectedToJazz, the same
        /// event that FollowUpTeamJoin raises for its third option.
        /// </summary>
        private void OnGetConnected()
        {
            GetConnected_Panel.Visibility = Visibility.Collapsed;
            AdminConsoleEventsMediator.DefaultInstance.OnConnectedToJazz();
        }
        private void OnConnectToProjectArea(object sender, RoutedEventArgs e)
        {
            com.ibm.team.process.ui.wizards.ProcessWizardLauncher.ConnectToProjectAreas(this);
            // Runs without checking how the wizard ended, so the panel collapses and the event
            // fires in every case.
            OnGetConnected();
        }
        #endregion Event Handlers

        private void SetLinkData()
        {
            ThirdLevelLink = WinExplorerConsoleResources.Get_Connected_Link;
            FourthLevelLink = string.Empty;
        }

        #region ISharedPageControl implementation
        /// <summary>
        /// Initialize various things.
        /// </summary>
        public void MakeVisible()
        {
            this.Visibility = Visibility.Visible;
            // Needed because OnGetConnected collapsed the inner panel, and setting this control's
            // own visibility does not undo that.
            GetConnected_Panel.Visibility = Visibility.Visible;
            SetTopPanel(WinExplorerConsoleResources.Get_Connected_Title, WinExplorerConsoleResources.Get_Connected_Summary);
            // LinksHandler must already be assigned, because this line uses it without a null
            // check.
            LinksHandler.CurrentPage = this;
            SetLinkData();
        }
        public void SetTopPanel(string panelTitle, string panelSummary)
        {
            if (initialized)
                ParentControl.SetTopPanel(panelTitle, panelSummary);
        }

        public void OnClickFirstLevelLink()
        {
            // Here the parent is the first breadcrumb level, one step up; the preferences page
            // goes two steps up instead.
            if (initialized)
                ParentControl.MakeVisible();
        }

        /// <summary>
        /// Clicking the second- or third-level link has no effect on this page.
        /// </summary>
        public void OnClickSecondLevelLink()
        {

        }

        public void OnClickThirdLevelLink()
        {

        }

        public void SetValidationError(string message)
        {
            if (initialized)
                ParentControl.SetValidationError(message);
        }

        public void ClearValidationError()
        {
            if (initialized)
                ParentControl.ClearValidationError();
        }
        #region Properties
        /// <summary>
        /// The parent ISharedPageControl.
        /// </summary>
        public ISharedPageControl ParentControl
        {
            get { return parentControl; }
            set
            {
                parentControl = value;
                // Any assignment, including null, turns on forwarding to the parent.
                initialized = true;
            }
        }

        /// <summary>
        /// BrowseLinksHandler class
        /// </summary>
        public BrowseLinksHandler LinksHandler { get; set; }


        public String FirstLevelLink
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Unlike the first level, this level is supported, and the value is passed to the parent
        /// once one is set.
        /// </summary>
        public String SecondLevelLink
        {
            get { return secondLevelLink; }
            set
            {
                secondLevelLink = value;
                if(initialized)
                    ParentControl.SecondLevelLink = value;
            }
        }

        public String ThirdLevelLink
        {
            get { return thirdLevelLink; }
            set { 
                thirdLevelLink = value;
                if (initialized)
                    ParentControl.ThirdLevelLink = value;
            }
        }

        public String FourthLevelLink
        {
            get { return fourthLevelLink; }
            set { 
                fourthLevelLink = value;
                if (initialized)
                    ParentControl.FourthLevelLink = value;
            }
        }

        #endregion Properties
        #endregion ISharedPageControl implementation
    }

  }
