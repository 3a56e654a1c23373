using System.Windows;
using System.Windows.Controls;

namespace com.ibm.team.explorer.admin
{
    /// <summary>
    /// Interaction logic for HelpSection.xaml
    /// </summary>
    public partial class HelpSection : UserControl
    {
        /// <summary>
        /// A plain property with no change notification, so the text binding picks up only the
        /// value set in the constructor.
        /// </summary>
        public string HelpText { get; set; }

        /// <summary>
        /// Class containing the help section content.
        /// </summary>
        public HelpSection(string helpText)
        {
            InitializeComponent();
            HelpText =  helpText; 
            // DataContext is set to this so the TextBlock binds to HelpText on this control.
            DataContext = this;
        }
    }
}
