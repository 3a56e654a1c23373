/*
 * A dialog shown after a team join that lets the user pick one follow-up: create a new repository
 * workspace, share files to Jazz, or announce that Jazz is connected. The button panel hands the
 * action to PerformAction, which checks the options in that order, launches the first checked one,
 * and then finishes through the base class.
 */
using System.Windows;
using System.Windows.Controls;
using com.ibm.team.foundation.ui.wpf;
using com.ibm.team.foundation.ui.dialogs;
using com.ibm.team.process.ui.dialogs;
using com.ibm.team.foundation.core.explorer.events;
using com.ibm.team.repository.common;
using com.ibm.team.scm.ui.wizards.newrepositoryworkspace;
using com.ibm.team.scm.common;

namespace com.ibm.team.explorer.admin
{
    /// <summary>
    /// Interaction logic for FollowUpTeamJoin.xaml
    /// </summary>
    public partial class FollowUpTeamJoin : RTCDialog
    {
        private DependencyObject ParentElement { get; set; }

        public FollowUpTeamJoin(DependencyObject parent)
        {
            InitializeComponent();
            ParentElement = parent;
            WPFUtil.ParentToWin32Window(parent, this);
            // Registers this dialog with the button panel so the panel's action reaches the
            // PerformAction override.
            ButtonPanel.SetActionHandler(this);
          }

        public override void PerformAction()
        {
            // IsChecked is a nullable bool, so each branch tests HasValue before Value; only the
            // first checked option runs.
            if (NewRepositoryWorkspace_Button.IsChecked.HasValue && NewRepositoryWorkspace_Button.IsChecked.Value)
            {
                NewRepositoryWorkspaceWizardController controller = new NewRepositoryWorkspaceWizardController(null);
                controller.SetComponentsVisibilityAtCreate(VisibilityData.PUBLIC_SCOPE);
                controller.Show();
            }
            else if (Share_Button.IsChecked.HasValue && Share_Button.IsChecked.Value)
            {
                com.ibm.team.explorer.scm.util.ShareToJazzHelper.DefaultInstance.ShareToJazz(null);
            }
            else if (TAN_Button.IsChecked.HasValue && TAN_Button.IsChecked.Value)
            {
                AdminConsoleEventsMediator.DefaultInstance.OnConnectedToJazz();
            }
            // Runs after any branch, and also when no option is checked.
            base.PerformAction();
        }
        
    }
}
