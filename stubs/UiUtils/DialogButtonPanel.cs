// Replacement for the client's shared UI library: the OK and Cancel buttons of a dialog.
using System.Windows;
using System.Windows.Controls;
using com.ibm.team.foundation.ui.dialogs;

namespace com.ibm.team.foundation.ui.usercontrols
{
    public class DialogButtonPanel : UserControl
    {
        private readonly Button okButton = new Button { Content = "OK", IsDefault = true, MinWidth = 75, Margin = new Thickness(3) };
        private readonly Button cancelButton = new Button { Content = "Cancel", IsCancel = true, MinWidth = 75, Margin = new Thickness(3) };

        public DialogButtonPanel()
        {
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            panel.Children.Add(okButton);
            panel.Children.Add(cancelButton);
            Content = panel;
        }

        /// <summary>
        /// OK runs the dialog's action; Cancel closes the dialog.
        /// </summary>
        public void SetActionHandler(RTCDialog dialog)
        {
            okButton.Click += delegate { dialog.PerformAction(); };
            cancelButton.Click += delegate { dialog.Close(); };
        }
    }
}
