/*
 * A WPF help panel that shows one set of collapsible help entries at a time. Each Display method
 * empties the shared sections collection and refills it with titled entries, where each entry
 * wraps a HelpSection built from a resource string. The XAML binds to that collection through the
 * DataContext, so whichever Display method was called last decides what is on screen. Two click
 * handlers link the panel to the application log: one opens the current log file and one saves the
 * log files.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using com.ibm.team.explorer.admin.resources;
using com.ibm.team.foundation.core.utils;
using com.ibm.team.foundation.ui.usercontrols.expander;
using com.ibm.team.foundation.ui.util;
using com.ibm.team.foundation.core.tracing;

namespace com.ibm.team.explorer.admin
{
    /// <summary>
    /// Interaction logic for HelpPanel.xaml
    /// </summary>
    public partial class HelpPanel : UserControl
    {
        /// <summary>
        /// This is the one collection instance bound as DataContext. The Display methods clear and
        /// refill it rather than replacing it, so the binding set up in the constructor keeps
        /// pointing at the live data.
        /// </summary>
        SectionCollection sections;

        /// <summary>
        /// Class containing the help panel content.
        /// </summary>
        public HelpPanel()
        {
            // InitializeComponent creates the named XAML elements, so it must run before
            // SaveLogs_Link and OpenLog_Link are touched below.
            InitializeComponent();
            sections = new SectionCollection();
            // Bindings in the XAML read from this collection, so it starts empty until a Display
            // method fills it.
            DataContext = sections;
            SaveLogs_Link.ToolTip = WinExplorerConsoleResources.Save_Log_Files_Tooltip;
            OpenLog_Link.ToolTip = WinExplorerConsoleResources.Open_Log_File_Tooltip;
        }

        /// <summary>
        /// Builds six entries for the admin panel, covering team invites, repository connections,
        /// loading a repository workspace, sharing, team artifacts and preferences.
        /// </summary>
        public void DisplayAdminPanelHelp()
        {
            // Clearing first stops entries from an earlier Display call from staying in the list
            // next to the new ones.
            sections.Clear();
            // The entries are gathered in a local list and handed over in a single AddList call
            // once the list is complete.
            List<AbstractExpanderItem> LocalSections = new List<AbstractExpanderItem>();
            // In every Display method only the first entry passes true, and the numeric arguments
            // rise in steps of two (1, 3, 5 and so on). A new entry should follow the same
            // pattern.
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Accept_Team_Invite_Title, new HelpSection(WinExplorerConsoleResources.Help_Accept_Team_Invite), true, 1));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Create_Repository_Connection_Title, new HelpSection(WinExplorerConsoleResources.Help_Create_Repository_Connection), false, 3));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Load_Repository_Workspace_Title, new HelpSection(WinExplorerConsoleResources.Help_Load_Repository_Workspace), false, 5));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Share_Title, new HelpSection(WinExplorerConsoleResources.Help_Share), false, 7));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Manage_Team_Artifacts_Title, new HelpSection(WinExplorerConsoleResources.Help_Manage_Team_Artifacts), false, 9));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Manage_Preferences_Title, new HelpSection(WinExplorerConsoleResources.Help_Manage_Preferences), false, 11));
            
            sections.AddList(LocalSections);
        }

        /// <summary>
        /// Builds five entries for the preferences view, covering the overview, check-in policies,
        /// external compare tools, general preferences and export or import.
        /// </summary>
        public void DisplayPreferencesHelp()
        {
            sections.Clear();
            List<AbstractExpanderItem> LocalSections = new List<AbstractExpanderItem>();
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Preferences_Title, new HelpSection(WinExplorerConsoleResources.Help_Preferences), true, 1));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Checkin_Policies_Title, new HelpSection(WinExplorerConsoleResources.Help_Checkin_Policies), false, 3));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_External_Compare_Tools_Title, new HelpSection(WinExplorerConsoleResources.Help_External_Compare_Tools), false, 5));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_General_Preferences_Title, new HelpSection(WinExplorerConsoleResources.Help_General_Preferences), false, 7));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Export_Import_Preferences_Title, new HelpSection(WinExplorerConsoleResources.Help_Export_Import_Preferences), false, 9));
            sections.AddList(LocalSections);
        }

        /// <summary>
        /// Builds three entries for getting connected, which reuses the first two admin entries and
        /// adds one for project areas.
        /// </summary>
        public void DisplayGetConnectedHelp()
        {
            sections.Clear();
            List<AbstractExpanderItem> LocalSections = new List<AbstractExpanderItem>();
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Accept_Team_Invite_Title, new HelpSection(WinExplorerConsoleResources.Help_Accept_Team_Invite), true, 1));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Create_Repository_Connection_Title, new HelpSection(WinExplorerConsoleResources.Help_Create_Repository_Connection), false, 3));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Connect_To_Project_Areas_Title, new HelpSection(WinExplorerConsoleResources.Help_Connect_To_Project_Areas), false, 5));
            sections.AddList(LocalSections);
        }

        /// <summary>
        /// Builds five entries for the team artifacts view, covering repository connections,
        /// project areas, repository workspaces and sandboxes.
        /// </summary>
        public void DisplayTANHelp()
        {
            sections.Clear();
            List<AbstractExpanderItem> LocalSections = new List<AbstractExpanderItem>();
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_TAN_Title, new HelpSection(WinExplorerConsoleResources.Help_TAN), true, 1));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Repository_Connections_Title, new HelpSection(WinExplorerConsoleResources.Help_Repository_Connections), false, 3));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Project_Area_Title, new HelpSection(WinExplorerConsoleResources.Help_Project_Area), false, 5));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Repository_Workspaces_Title, new HelpSection(WinExplorerConsoleResources.Help_Repository_Workspaces), false, 7));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Sandbox_Title, new HelpSection(WinExplorerConsoleResources.Help_Sandbox), false, 9));
            sections.AddList(LocalSections);
        }

        /// <summary>
        /// This method is internal, unlike the other Display methods, so it can be called only from
        /// within this assembly. It builds three entries for source control: share, load and create
        /// workspace.
        /// </summary>
        internal void DisplaySourceControlHelp()
        {
            sections.Clear();
            List<AbstractExpanderItem> LocalSections = new List<AbstractExpanderItem>();
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Share_Title, new HelpSection(WinExplorerConsoleResources.Help_Share), true, 1));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Load_Title, new HelpSection(WinExplorerConsoleResources.Help_Load), false, 3));
            LocalSections.Add(new FixedContentExpanderItem(WinExplorerConsoleResources.Help_Create_Workspace_Title, new HelpSection(WinExplorerConsoleResources.Help_Create_Workspace), false, 5));
            sections.AddList(LocalSections);
        }

        private void OnOpenLogFile(object sender, RoutedEventArgs e)
        {
            // Opens the file at the path reported by the default Logger instance, using
            // Shell32.OpenFile.
            Shell32.OpenFile(Logger.DefaultInstance.FilePath);
        }

        private void OnSaveLogFiles(object sender, RoutedEventArgs e)
        {
            // Passes the click's sender and event args straight to SaveLogFiles.SaveLogs, together
            // with a fixed false argument.
            SaveLogFiles.SaveLogs(sender, e, false);
        }
    }
}
