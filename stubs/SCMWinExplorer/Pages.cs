// Stand-ins for the source control client's console pages: the Source Control page below the
// console, and the Compare Tools and Check-in Policies pages below Preferences.
using System.Windows;
using System.Windows.Controls;
using com.ibm.team.explorer.scm.util;
using com.ibm.team.foundation.ui;
using com.ibm.team.foundation.ui.wpf;

namespace com.ibm.team.explorer.scm
{
    public class SourceControlPage : BrowsePage
    {
        public SourceControlPage()
            : base(1, "Source Control", "Load repository workspaces and share folders.", "Source Control")
        {
            StackPanel links = new StackPanel { Margin = new Thickness(10) };
            links.Children.Add(Link("Load Repository Workspace", delegate { LoadRepositoryWorkspaceHelper.DefaultInstance.LoadRepositoryWorkspace(this); }));
            links.Children.Add(Link("Share Folder", delegate { ShareToJazzHelper.DefaultInstance.ShareToJazz(this); }));
            Content = links;
        }

        private static TextBlock Link(string text, RoutedEventHandler onClick)
        {
            HyperlinkWin7 link = new HyperlinkWin7();
            link.Inlines.Add(text);
            link.Click += onClick;
            return new TextBlock(link) { Margin = new Thickness(0, 4, 0, 4) };
        }
    }

    public class CompareTools : BrowsePage
    {
        public CompareTools()
            : base(2, "Compare Tools", "Choose the external tools that compare and merge files.", "Compare Tools")
        {
            Content = new TextBlock { Text = "Compare tools are set up by the source control client, which this build does not include.", TextWrapping = TextWrapping.Wrap, Margin = new Thickness(10) };
        }
    }

    public class CheckInPoliciesControl : BrowsePage
    {
        public CheckInPoliciesControl()
            : base(2, "Check-in Policies", "Choose the checks that run before changes are checked in.", "Check-in Policies")
        {
            Content = new TextBlock { Text = "Check-in policies are set up by the source control client, which this build does not include.", TextWrapping = TextWrapping.Wrap, Margin = new Thickness(10) };
        }
    }
}
