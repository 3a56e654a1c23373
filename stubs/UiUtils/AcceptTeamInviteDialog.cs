// Stand-in for the repository server's team join, which this build does not include: the user
// pastes the invitation, and accepting it counts as a successful join.
using System.Windows;
using System.Windows.Controls;
using com.ibm.team.foundation.ui.dialogs;

namespace com.ibm.team.process.ui.dialogs
{
    public class AcceptTeamInviteDialog : RTCDialog
    {
        private readonly TextBox invitationBox = new TextBox { MinWidth = 360, MinHeight = 100, AcceptsReturn = true, TextWrapping = TextWrapping.Wrap };

        public AcceptTeamInviteDialog(DependencyObject parent)
            : base(parent, "Accept Team Invitation")
        {
            SetContent(new TextBlock { Text = "Paste the team invitation:", Margin = new Thickness(0, 0, 0, 4) }, invitationBox);
        }

        public bool JoinSuccessful { get; private set; }

        public override void PerformAction()
        {
            if (string.IsNullOrWhiteSpace(invitationBox.Text))
            {
                ShowError("Paste the invitation you received.");
                return;
            }
            JoinSuccessful = true;
            base.PerformAction();
        }
    }
}
