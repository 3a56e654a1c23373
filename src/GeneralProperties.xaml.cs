/*
 * A preferences page that edits general and source-control settings held in a shell preferences
 * object and saves them on demand. Each setting is a bound property whose setter raises
 * PropertyChanged and also enables Save, so any change marks the page dirty, including values
 * filled in from storage or defaults; code that refills values calls DisableSave afterwards.
 * FillInPreferences copies values from prefs into the properties, and OkButton_Click writes them
 * back and stores both sections. Header, breadcrumb, navigation and validation calls go to
 * ParentControl, but only after a parent has been assigned.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using com.ibm.team.foundation.core.explorer.events;
using com.ibm.team.foundation.core.explorer.preferences;
using com.ibm.team.foundation.ui.wpf;
using com.ibm.team.foundation.ui;
using com.ibm.team.explorer.admin.resources;
using com.ibm.team.foundation.core.tracing;
using System.Diagnostics;
using com.ibm.team.scm.common;

namespace com.ibm.team.explorer.admin
{
    /// <summary>
    /// Interaction logic for GeneralProperties.xaml
    /// </summary>
    public partial class GeneralProperties: UserControl, ISharedPageControl, INotifyPropertyChanged
    {
        /// <summary>
        /// The combo box shows this level through FillInPreferences or RestoreDefaults, and a level
        /// the user picks comes back in through TraceComboBox_SelectionChanged.
        /// </summary>
        public System.Diagnostics.TraceLevel TracingLevel
        {
            get { return tracelevel; }
            set
            {
                tracelevel = value;
                OnPropertyChanged("TracingLevel");
            }
        }

        public bool PromptWorkItem
        {
            get { return promptWorkItem; }
            set
            {
                promptWorkItem = value;
                OnPropertyChanged("PromptWorkItem");
            }
        }

        public bool IsTrackedSandbox
        {
            get { return isTrackedSandbox; }
            set
            {
                isTrackedSandbox = value;
                OnPropertyChanged("IsTrackedSandbox");
            }
        }

        public bool ShowIconOverlays
        {
            get { return showIconOverlays; }
            set
            {
                showIconOverlays = value;
                OnPropertyChanged("ShowIconOverlays");
            }
        }

        public bool PromptCheckinComment
        {
            get { return promptCheckinComment; }
            set
            {
                promptCheckinComment = value;
                OnPropertyChanged("PromptCheckinComment");
            }
        }

        public bool WarnForMoreAcceptDeliver
        {
            get { return warnForMoreAcceptDeliver; }
            set
            {
                warnForMoreAcceptDeliver = value;
                OnPropertyChanged("WarnForMoreAcceptDeliver");
            }
        }

        public bool DeliverWithShare
        {
            get { return deliverWithShare; }
            set
            {
                deliverWithShare = value;
                OnPropertyChanged("DeliverWithShare");
            }
        }

        public bool CheckInBeforeAccept
        {
            get { return checkInBeforeAccept; }
            set
            {
                checkInBeforeAccept = value;
                OnPropertyChanged("CheckInBeforeAccept");
            }
        }

        #region Variables
        /// <summary>
        /// Becomes true when ParentControl is first set. Every call that forwards to the parent
        /// checks it, so before then those forwards are skipped.
        /// </summary>
        private bool initialized;
        private bool isDirty;
        private System.Diagnostics.TraceLevel tracelevel;
        private bool promptWorkItem;
        private bool isTrackedSandbox;
        private bool showIconOverlays;
        private bool promptCheckinComment;
        private bool warnForMoreAcceptDeliver;
        private bool deliverWithShare;
        private bool checkInBeforeAccept;


        private ISharedPageControl parentControl;
        private string  thirdLevelLink;
        private string fourthLevelLink;
        #endregion Variables


        /// <summary>
        /// Read when the control is constructed and replaced on each SavePreferences event. The
        /// properties are copied from it, and OkButton_Click writes them back into it.
        /// </summary>
        private com.ibm.team.foundation.core.explorer.preferences.ShellPreferences prefs = RTCShellPreferencesManager.DefaultInstance.GetShellPreferences();
        public GeneralProperties()
        {
            InitializeComponent();
            // Binds the XAML to this control's own properties, so the PropertyChanged events
            // raised by the setters refresh the UI.
            this.DataContext = this;
            FillInPreferences();
            // Another sender's save re-reads the stored preferences. This refill also goes through
            // the setters, so Save is disabled again afterwards.
            AdminConsoleEventsMediator.DefaultInstance.SavePreferences += new EventHandler<System.EventArgs>(UpdatedPreferences);
            ShowIconsExplorer_TextBlock.ToolTip=WinExplorerConsoleResources.ShowIconsExplorer_Tooltip;
            TrackSandbox_TextBlock.ToolTip=WinExplorerConsoleResources.TrackSandbox_Tooltip;
            AskForCheckInComment_TextBlock.ToolTip=WinExplorerConsoleResources.AskForCheckInComment_Tooltip;
            AssociateWorkItemAtDeliver_Textblock.ToolTip = WinExplorerConsoleResources.AssociateWorkItemAtDeliver_Tooltip;
            CheckInBeforeAccept_TextBlock.ToolTip = WinExplorerConsoleResources.CheckInBeforeAccept_Tooltip;
            Deliver_While_Share_TextBlock.ToolTip = WinExplorerConsoleResources.DeliverWithShareTooltip;
            WarnUsers_More_Files_TextBlock.ToolTip= WinExplorerConsoleResources.WarnUsers_More_Files_Tooltip;
            // Filling in the stored values ran every setter, and each one enabled Save, so this
            // call makes the page start clean.
            DisableSave();
        }

        #region Button Handlers

        /// <summary>
        /// Turns Save off and clears the dirty flag. EnableSave does the opposite and runs from
        /// every property setter.
        /// </summary>
        private void DisableSave()
            {
                Save_Button.IsEnabled = false;
                isDirty = false;
            }

        private void UpdatedPreferences(object sender, System.EventArgs e)
        {
            // Replaces prefs with a fresh object from the manager, so later refills, cancels and
            // saves use that object.
            prefs = RTCShellPreferencesManager.DefaultInstance.GetShellPreferences();
            FillInPreferences();
            DisableSave();
        }
 
        /// <summary>
        /// Copies stored values into the bound properties and rebuilds the trace combo box with the
        /// stored level selected. Callers follow it with DisableSave because each assignment here
        /// enables Save.
        /// </summary>
        private void FillInPreferences()
        {
            ShowIconOverlays = prefs.GeneralPreferences.ShowIconOverlays;
            TracingLevel = prefs.GeneralPreferences.TracingLevel;
            PromptWorkItem = prefs.GeneralPreferences.PromptWorkItem;
            PromptCheckinComment = prefs.SourceControlPreferences.PromptCheckinComment;
            IsTrackedSandbox = prefs.SourceControlPreferences.TrackSandbox;
            CheckInBeforeAccept = prefs.SourceControlPreferences.CheckInBeforeAccept;
            DeliverWithShare = prefs.SourceControlPreferences.DeliverWithShare;
            WarnForMoreAcceptDeliver = prefs.SourceControlPreferences.WarnForMoreDeliverOrAccept;
            // Clearing first stops repeated calls from adding duplicate items. While the list is
            // empty, the selection handler sees a null SelectedItem and returns without changes.
            Trace_ComboBox.Items.Clear();
            // These are all five TraceLevel values, so any defined level finds its item. They
            // appear in the combo box in this order.
            System.Diagnostics.TraceLevel[] levels = { System.Diagnostics.TraceLevel.Error, System.Diagnostics.TraceLevel.Info, System.Diagnostics.TraceLevel.Off, System.Diagnostics.TraceLevel.Verbose, System.Diagnostics.TraceLevel.Warning };
            foreach (System.Diagnostics.TraceLevel level in levels)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = level;
                Trace_ComboBox.Items.Add(item);
                if (TracingLevel == level)
                {
                    // Selecting the item raises SelectionChanged, which assigns the same value to
                    // TracingLevel again and so enables Save once more.
                    Trace_ComboBox.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Writes the current property values into prefs and then stores the general and
        /// source-control sections separately. Save turns off only after both stores have run.
        /// </summary>
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
                prefs.GeneralPreferences.ShowIconOverlays = ShowIconOverlays;
                prefs.GeneralPreferences.TracingLevel = TracingLevel;
                prefs.GeneralPreferences.PromptWorkItem = PromptWorkItem;
                prefs.SourceControlPreferences.PromptCheckinComment = PromptCheckinComment;
                prefs.SourceControlPreferences.TrackSandbox = IsTrackedSandbox;
                prefs.SourceControlPreferences.CheckInBeforeAccept = CheckInBeforeAccept;
                prefs.SourceControlPreferences.DeliverWithShare = DeliverWithShare;
                prefs.SourceControlPreferences.WarnForMoreDeliverOrAccept = WarnForMoreAcceptDeliver;
                RTCShellPreferencesManager.DefaultInstance.StoreGeneralPreferences();
                RTCShellPreferencesManager.DefaultInstance.StoreSourceControlPreferences();                
                DisableSave();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Without a parent, cancel does nothing. With one, it drops unsaved edits by refilling
            // from prefs, which holds what OkButton_Click last wrote, and returns to the parent
            // page.
            if (initialized)
            {
                FillInPreferences();
                DisableSave();
                ParentControl.MakeVisible();
            }
        }

        private void TraceComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Trace_ComboBox.SelectedItem != null)
            {
                // Content holds a boxed TraceLevel, so the cast to a nullable yields that level.
                // If Content held anything else, the logger's last known switch level would be
                // used instead.
                TracingLevel = ((Trace_ComboBox.SelectedItem as ComboBoxItem).Content as System.Nullable<System.Diagnostics.TraceLevel>) ?? Logger.DefaultInstance.LastKnownTraceSwitch.Level;
            }
        }

        #endregion Button Handlers

        /// <summary>
        /// Puts this page's link in the third breadcrumb level and empties the fourth. The setters
        /// also pass both to the parent once one is set.
        /// </summary>
        private void SetLinkData()
        {
            ThirdLevelLink = WinExplorerConsoleResources.General_Preferences_Link;
            FourthLevelLink = string.Empty;
        }

        #region ISharedPageControl implementation
        /// <summary>
        /// Initialize various things.
        /// </summary>
        public void MakeVisible()
        {
            this.Visibility = Visibility.Visible;
            SetTopPanel(WinExplorerConsoleResources.General_Preferences_Title, WinExplorerConsoleResources.General_Preferences_Summary);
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
            // The first breadcrumb level belongs to the grandparent, so this goes two steps up.
            // The second level is the parent itself.
            if(initialized)
                ParentControl.ParentControl.MakeVisible();
        }

        public void OnClickSecondLevelLink()
        {
            if (initialized)
                ParentControl.MakeVisible();
        }

        /// <summary>
        /// The third level is this page's own link, set in SetLinkData, so clicking it has no
        /// effect.
        /// </summary>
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
                // Any assignment, including null, turns on forwarding to the parent.
                parentControl = value;
                initialized = true;
            }
        }

        /// <summary>
        /// BrowseLinksHandler class
        /// </summary>
        public BrowseLinksHandler LinksHandler { get; set; }


        /// <summary>
        /// This page does not hold the first two breadcrumb levels, so reading or writing either of
        /// them throws NotSupportedException.
        /// </summary>
        public String FirstLevelLink
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public String SecondLevelLink
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException();  }
        }

        /// <summary>
        /// The value is kept locally and passed to the parent once one is set. A value set before
        /// the parent existed is not sent again when the parent arrives.
        /// </summary>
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

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event for bindings and then always enables Save. Every property setter
        /// therefore marks the page dirty, whether the user or code made the change.
        /// </summary>
        protected void OnPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            EnableSave();
        }
        #endregion INotifyPropertyChanged Members

        private void EnableSave()
        {
            isDirty = true;
            Save_Button.IsEnabled = true;
        }

        /// <summary>
        /// Loads the manager's default values into the properties and the combo box but does not
        /// store them. The user must still press Save, which stays enabled.
        /// </summary>
        private void RestoreDefaults_Click(object sender, RoutedEventArgs e)
        {
            System.Boolean pref_source_checkcom, pref_source_trackSand, pref_source_checkaccept, pref_source_deliverwithshare, pref_source_warnmore;
            RTCShellPreferencesManager.DefaultInstance.GetDefaultSourceControlPreferences(out pref_source_checkcom, out pref_source_trackSand, out pref_source_checkaccept, out pref_source_deliverwithshare, out pref_source_warnmore);
            System.Boolean pref_general_iconoverlays, pref_general_promptwork;
            System.Diagnostics.TraceLevel pref_general_tracelevel;
            RTCShellPreferencesManager.DefaultInstance.GetDefaultGeneralPreferences(out pref_general_iconoverlays, out pref_general_promptwork, out pref_general_tracelevel);
            ShowIconOverlays = pref_general_iconoverlays;
            TracingLevel = pref_general_tracelevel;
            PromptWorkItem = pref_general_promptwork;
            PromptCheckinComment = pref_source_checkcom;
            IsTrackedSandbox = pref_source_trackSand;
            CheckInBeforeAccept = pref_source_checkaccept;
            DeliverWithShare = pref_source_deliverwithshare;
            WarnForMoreAcceptDeliver = pref_source_warnmore;
            Trace_ComboBox.Items.Clear();
            System.Diagnostics.TraceLevel[] levels = { System.Diagnostics.TraceLevel.Error, System.Diagnostics.TraceLevel.Info, System.Diagnostics.TraceLevel.Off, System.Diagnostics.TraceLevel.Verbose, System.Diagnostics.TraceLevel.Warning };
            foreach (System.Diagnostics.TraceLevel level in levels)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = level;
                Trace_ComboBox.Items.Add(item);
                if (pref_general_tracelevel == level)
                {
                    Trace_ComboBox.SelectedItem = item;
                }
            }
            // The setters above have already enabled Save; this call keeps the page dirty even if
            // every default matched the current value.
            EnableSave();
        }
    }

  }
