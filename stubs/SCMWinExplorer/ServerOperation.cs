// Stand-in for the repository server's source control operations, which this build does not
// include: each one shows a plain dialog that says what would run.
using System.Windows;
using com.ibm.team.foundation.ui.dialogs;
using com.ibm.team.foundation.ui.wpf;

namespace com.ibm.team.scm.core.util
{
    public static class ServerOperation
    {
        public static void Show(DependencyObject owner, string operation, string detail)
        {
            WPFUtil.ShowModalDialog(new RTCDialog(owner, operation, detail + "\nThis runs on the repository server, which this build does not include."));
        }
    }
}
