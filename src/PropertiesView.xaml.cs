/*
 * A WPF preferences page that sits between a parent ISharedPageControl and three child pages:
 * check-in policies, compare tools and general preferences. Clicking a link hides this page's link
 * list and button row and asks the chosen child to show itself. MakeVisible brings the list and
 * buttons back and hides all three children. Calls that come up from the children, such as
 * top-panel text, validation errors and breadcrumb links, are passed on to ParentControl only
 * after it has been assigned; until then they are silently dropped. MakeVisible also needs
 * LinksHandler to be set beforehand. The export and import buttons open modal dialogs that are
 * given this view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using com.ibm.team.foundation.ui;
using com.ibm.team.foundation.ui.wpf;
using com.ibm.team.scm.core.util;
using System.Diagnostics.CodeAnalysis;
using com.ibm.team.explorer.admin.resources;
using com.ibm.team.foundation.ui.explorer.preferences;


namespace com.ibm.team.explorer.admin
{
    /// <summary>
    /// Interaction logic for PropertiesView.xaml
    /// </summary>
    public partial class PropertiesView : UserControl, ISharedPageControl
    {
        /// <summary>
        /// Only the ParentControl setter sets this flag to true. Every forwarding method checks it,
        /// so calls made before a parent exists do nothing instead of dereferencing a null
        /// parentControl.
        /// </summary>
        private bool initialized = false;

        private ISharedPageControl parentControl;
        private BrowseLinksHandler linksHandler;
        /// <summary>
        /// These hold the breadcrumb text for this page. Their property setters also push each
        /// value up to the parent once initialized is true.
        /// </summary>
        private String secondLevelLink;
        private String thirdLevelLink;
        private String fourthLevelLink;

        /// <summary>
        /// Class enabling user to import and export Team Concert preferences.
        /// Gets Check-In policy preferences, compare tools preferences, and 
        /// general preferences fromthe specified pages and controls the Import
        /// and Export buttons and exports/imports the preferences.
        /// </summary>
        public PropertiesView()
        {
            InitializeComponent();
            // Registering this view as the parent of each child page routes the children's calls
            // through the forwarding methods below.
            CheckInPolicies_Page.ParentControl = this;
            CompareTools_Page.ParentControl = this;
            GeneralProperties_Page.ParentControl = this;

            GeneralProperties_Link.ToolTip = WinExplorerConsoleResources.GeneralProperties_Tooltip;
            CheckinPolicies_Link.ToolTip = WinExplorerConsoleResources.CheckinPolicies_Tooltip;
            CompareTools_Link.ToolTip = WinExplorerConsoleResources.CompareTools_Tooltip;

        }

        private void OnCheckInPoliciesClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Hides the link list and the Import/Export buttons so that the child page shown next
            // has the space to itself. MakeVisible undoes this.
            StackPanel_Properties.Visibility = System.Windows.Visibility.Collapsed;
            Button_Grid.Visibility = System.Windows.Visibility.Collapsed;
            CheckInPolicies_Page.MakeVisible();
        }

        private void OnCompareToolsClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            StackPanel_Properties.Visibility = System.Windows.Visibility.Collapsed;
            Button_Grid.Visibility = System.Windows.Visibility.Collapsed;
            CompareTools_Page.MakeVisible();
        }

        private void OnGeneralPreferencesClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            StackPanel_Properties.Visibility = System.Windows.Visibility.Collapsed;
            Button_Grid.Visibility = System.Windows.Visibility.Collapsed;
            GeneralProperties_Page.MakeVisible();
        }

        private void OnExportPreferencesClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            // The dialog is given this view, and ShowModalDialog displays it modally.
            ExportPreferences exportPref = new ExportPreferences(this);
            WPFUtil.ShowModalDialog(exportPref);
        }

        private void OnImportPreferencesClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            ImportPreferences importPref = new ImportPreferences(this);
            WPFUtil.ShowModalDialog(importPref);
        }

        /// <summary>
        /// This method assigns through the properties rather than the fields, so each value is also
        /// passed to the parent when initialized is true. Clearing the third and fourth levels
        /// removes any deeper breadcrumb a child page may have set.
        /// </summary>
        private void SetLinkData()
        {
            SecondLevelLink = WinExplorerConsoleResources.Team_Concert_Preferences_Link;
            ThirdLevelLink = String.Empty;
            FourthLevelLink = String.Empty;
        }

        public void MakeVisible()
        {
            // Resets the view to its top state: all three children are collapsed and the list and
            // buttons are shown again. This is what returning from a child page relies on.
            CheckInPolicies_Page.Visibility = System.Windows.Visibility.Collapsed;
            CompareTools_Page.Visibility = System.Windows.Visibility.Collapsed;
            GeneralProperties_Page.Visibility = System.Windows.Visibility.Collapsed;
            StackPanel_Properties.Visibility = System.Windows.Visibility.Visible;
            Button_Grid.Visibility = System.Windows.Visibility.Visible;

            // The title and summary are sent up only once a parent exists. If none has been
            // assigned yet, this step is skipped.
            if (initialized)
            {
                ParentControl.SetTopPanel(WinExplorerConsoleResources.Manage_Properties_Title, 
                                                WinExplorerConsoleResources.Manage_Properties_Summary);
            }

            // If LinksHandler has not been assigned, this line throws a NullReferenceException.
            // Registering this view as the current page comes before the breadcrumb values are
            // set.
            LinksHandler.CurrentPage = this;
            SetLinkData();		
        }

        public void SetTopPanel(String panelTitle, String panelSummary)
        {
            if (initialized)
            {
                ParentControl.SetTopPanel(panelTitle, panelSummary);
            }
        }

        /// <summary>
        /// Clicking the first breadcrumb level makes the parent page visible again, but only if a
        /// parent has been assigned.
        /// </summary>
        public void OnClickFirstLevelLink()
        {
            if (initialized)
            {
                ParentControl.MakeVisible();
            }
        }

        public void OnClickSecondLevelLink()
        {
            return; // no action when clicking the second link
        }

        public void OnClickThirdLevelLink()
        {
            return; // no action when clicking the third link
        }

        /// <summary>
        /// Child pages report validation messages through this method, and the message is passed on
        /// unchanged to the parent.
        /// </summary>
        public void SetValidationError(String message)
        {
            if (initialized)
            {
                ParentControl.SetValidationError(message);
            }
        }

        public void ClearValidationError()
        {
            if (initialized)
            {
                ParentControl.ClearValidationError();
            }
        }

        /// <summary>
        /// The setter sets initialized to true whatever value it is given, and that flag enables
        /// all the forwarding in this class.
        /// </summary>
        public ISharedPageControl ParentControl
        {
            get { return parentControl; }
            set 
            { 
                parentControl = value;
                this.initialized = true; 
            }
        }

        public BrowseLinksHandler LinksHandler
        {
            get
            {
                return linksHandler;
            }
            // Passes the same handler to all three child pages so that they share one instance
            // with this view.
            set
            {
                linksHandler = value;
                CheckInPolicies_Page.LinksHandler = value;
                CompareTools_Page.LinksHandler = value;
                GeneralProperties_Page.LinksHandler = value;
            }
        }

        /// <summary>
        /// This page does not hold the first breadcrumb level, so both reading and writing this
        /// property throw NotSupportedException.
        /// </summary>
        public String FirstLevelLink
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public String SecondLevelLink
        {
            get
            {
                return secondLevelLink;
            }
            // Stores the value locally and, once a parent exists, also sets the same level on the
            // parent.
            set
            {
                secondLevelLink = value;
                if (initialized)
                {
                    ParentControl.SecondLevelLink = value;
                }
            }
        }

        public String ThirdLevelLink
        {
            get
            {
                return thirdLevelLink;
            }
            set
            {
                thirdLevelLink = value;
                if (initialized)
                {
                    ParentControl.ThirdLevelLink = value;
                }
            }
        }

        public String FourthLevelLink
        {
            get
            {
                return fourthLevelLink;
            }
            set
            {
                fourthLevelLink = value;
                if (initialized)
                {
                    ParentControl.FourthLevelLink = value;
                }
            }
        }
    }
}
