// Stand-ins for the source control client's Share and Load operations, which need the repository
// server that this build does not include.
using System.Windows;
using com.ibm.team.scm.core.util;

namespace com.ibm.team.explorer.scm.util
{
    public class ShareToJazzHelper
    {
        public static ShareToJazzHelper DefaultInstance { get; } = new ShareToJazzHelper();

        public void ShareToJazz(DependencyObject parent)
        {
            ServerOperation.Show(parent, "Share Folder", "Shares a folder by checking it in to a component of a repository workspace.");
        }
    }

    public class LoadRepositoryWorkspaceHelper
    {
        public static LoadRepositoryWorkspaceHelper DefaultInstance { get; } = new LoadRepositoryWorkspaceHelper();

        public void LoadRepositoryWorkspace(DependencyObject parent)
        {
            ServerOperation.Show(parent, "Load Repository Workspace", "Loads the components of a repository workspace into a sandbox on this computer.");
        }
    }
}
