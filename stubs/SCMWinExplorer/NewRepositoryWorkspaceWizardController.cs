// Stand-in for the source control client's New Repository Workspace wizard, which needs the
// repository server that this build does not include.
using System.Windows;
using com.ibm.team.scm.common;
using com.ibm.team.scm.core.util;

namespace com.ibm.team.scm.ui.wizards.newrepositoryworkspace
{
    public class NewRepositoryWorkspaceWizardController
    {
        private readonly DependencyObject owner;
        private VisibilityData componentsVisibility;

        public NewRepositoryWorkspaceWizardController(DependencyObject owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The visibility that new components of the workspace get.
        /// </summary>
        public void SetComponentsVisibilityAtCreate(VisibilityData visibility)
        {
            componentsVisibility = visibility;
        }

        public void Show()
        {
            ServerOperation.Show(owner, "New Repository Workspace", "Creates a repository workspace. Visibility of new components: " + componentsVisibility + ".");
        }
    }
}
