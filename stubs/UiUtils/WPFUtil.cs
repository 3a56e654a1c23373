// Replacement for the client's shared UI library: owner and modal display of the console's dialogs.
using System.Windows;

namespace com.ibm.team.foundation.ui.wpf
{
    public static class WPFUtil
    {
        /// <summary>
        /// Makes the window that holds the element the dialog's owner; without an element or a
        /// window holding it, the dialog has no owner.
        /// </summary>
        public static void ParentToWin32Window(DependencyObject parent, Window dialog)
        {
            Window owner = parent == null ? null : Window.GetWindow(parent);
            if (owner != null)
                dialog.Owner = owner;
        }

        public static void ShowModalDialog(Window dialog)
        {
            dialog.ShowDialog();
        }
    }
}
