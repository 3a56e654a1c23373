// Replacement for the client's shared UI library: the title, summary and error line above a page.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace com.ibm.team.foundation.ui.usercontrols
{
    public class TopPanel : UserControl
    {
        private readonly TextBlock nameText = new TextBlock { FontWeight = FontWeights.Bold, FontSize = 16 };
        private readonly TextBlock summaryText = new TextBlock { TextWrapping = TextWrapping.Wrap };
        private readonly TextBlock errorText = new TextBlock { TextWrapping = TextWrapping.Wrap, Foreground = Brushes.Red, Visibility = Visibility.Collapsed };

        public TopPanel()
        {
            StackPanel panel = new StackPanel { Margin = new Thickness(0, 6, 0, 6) };
            panel.Children.Add(nameText);
            panel.Children.Add(summaryText);
            panel.Children.Add(errorText);
            Content = panel;
        }

        public string PanelName
        {
            get { return nameText.Text; }
            set { nameText.Text = value; }
        }

        public string PanelSummary
        {
            get { return summaryText.Text; }
            set { summaryText.Text = value; }
        }

        public void OnError(string message)
        {
            errorText.Text = message;
            errorText.Visibility = Visibility.Visible;
        }

        public void ClearError()
        {
            errorText.Text = string.Empty;
            errorText.Visibility = Visibility.Collapsed;
        }
    }
}
