// Stand-in for the repository server's project area wizard, which this build does not include.
using System.Windows;
using com.ibm.team.foundation.ui.dialogs;
using com.ibm.team.foundation.ui.wpf;

namespace com.ibm.team.process.ui.wizards
{
    public static class ProcessWizardLauncher
    {
        public static void ConnectToProjectAreas(DependencyObject parent)
        {
            WPFUtil.ShowModalDialog(new RTCDialog(parent, "Connect to Project Areas", "Project areas are chosen on the repository server, which this build does not include."));
        }
    }
}
