// Replacement for the client's shared UI library: the base of the console's dialogs.
using System.Windows;
using System.Windows.Controls;
using com.ibm.team.foundation.ui.usercontrols;
using com.ibm.team.foundation.ui.wpf;

namespace com.ibm.team.foundation.ui.dialogs
{
    public class RTCDialog : Window
    {
        public RTCDialog()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowInTaskbar = false;
        }

        /// <summary>
        /// A dialog with this title, owned by the window that holds the owner element.
        /// </summary>
        protected RTCDialog(DependencyObject owner, string title) : this()
        {
            Title = title;
            WPFUtil.ParentToWin32Window(owner, this);
        }

        /// <summary>
        /// A plain dialog that shows a message.
        /// </summary>
        public RTCDialog(DependencyObject owner, string title, string message) : this(owner, title)
        {
            SetContent(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, MaxWidth = 400 });
        }

        /// <summary>
        /// Accepts the dialog, which closes it.
        /// </summary>
        public virtual void PerformAction()
        {
            DialogResult = true;
        }

        /// <summary>
        /// Lays the elements out one below the other, with OK and Cancel below them.
        /// </summary>
        protected void SetContent(params UIElement[] elements)
        {
            StackPanel panel = new StackPanel { Margin = new Thickness(10) };
            foreach (UIElement element in elements)
                panel.Children.Add(element);
            DialogButtonPanel buttons = new DialogButtonPanel { Margin = new Thickness(0, 10, 0, 0) };
            buttons.SetActionHandler(this);
            panel.Children.Add(buttons);
            Content = panel;
        }

        /// <summary>
        /// Tells the user why the dialog cannot be accepted yet.
        /// </summary>
        protected void ShowError(string message)
        {
            MessageBox.Show(this, message, Title, MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
