// Stand-in for the repository server's sign-in, which this build does not include: the dialog
// takes the repository URI and user ID and the connection holds what the user typed.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using com.ibm.team.foundation.ui.dialogs;
using com.ibm.team.foundation.ui.wpf;
using com.ibm.team.repository.common;

namespace com.ibm.team.process.ui.authentication
{
    public static class RepositoryConnectionUtils
    {
        private static readonly List<ITeamRepository> repositories = new List<ITeamRepository>();

        /// <summary>
        /// The connections made so far, for the team artifacts page.
        /// </summary>
        public static IEnumerable<ITeamRepository> Repositories
        {
            get { return repositories; }
        }

        /// <summary>
        /// Asks for a repository and user; returns the new connection, or null when cancelled.
        /// </summary>
        public static ITeamRepository CreateNewRepositoryConnection(DependencyObject parent)
        {
            RepositoryConnectionDialog dialog = new RepositoryConnectionDialog(parent);
            WPFUtil.ShowModalDialog(dialog);
            if (dialog.Repository != null)
                repositories.Add(dialog.Repository);
            return dialog.Repository;
        }

        private class RepositoryConnectionDialog : RTCDialog
        {
            private readonly TextBox uriBox = new TextBox { MinWidth = 320 };
            private readonly TextBox userBox = new TextBox { MinWidth = 320 };

            public RepositoryConnectionDialog(DependencyObject parent)
                : base(parent, "Create Repository Connection")
            {
                SetContent(new TextBlock { Text = "Repository URI:" }, uriBox, new TextBlock { Text = "User ID:", Margin = new Thickness(0, 6, 0, 0) }, userBox);
            }

            public ITeamRepository Repository { get; private set; }

            public override void PerformAction()
            {
                if (string.IsNullOrWhiteSpace(uriBox.Text))
                {
                    ShowError("Enter the URI of the repository.");
                    return;
                }
                Repository = new TeamRepository(uriBox.Text.Trim(), userBox.Text.Trim());
                base.PerformAction();
            }
        }

        private class TeamRepository : ITeamRepository
        {
            public TeamRepository(string repositoryURI, string userId)
            {
                RepositoryURI = repositoryURI;
                UserId = userId;
            }

            public string RepositoryURI { get; private set; }

            public string UserId { get; private set; }

            public override string ToString()
            {
                return RepositoryURI + " (" + UserId + ")";
            }
        }
    }
}
