// Replacement for the client's shared UI library: the About dialog, with the program's name and
// its assembly version.
using System.Reflection;
using System.Windows;

namespace com.ibm.team.foundation.ui.dialogs
{
    public class AboutRTC : RTCDialog
    {
        public AboutRTC(DependencyObject parent)
            : base(parent, "About", Assembly.GetEntryAssembly().GetName().Name + "\nVersion " + Assembly.GetEntryAssembly().GetName().Version)
        {
        }
    }
}
