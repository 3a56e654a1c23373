using System.Windows;
using com.ibm.team.explorer.admin.resources;

namespace com.ibm.team.explorer.admin
{
    /// <summary>
    /// The console's start: one window that shows the start page.
    /// </summary>
    public partial class App : Application
    {
        private void OnStartup(object sender, StartupEventArgs e)
        {
            RTCStartupView view = new RTCStartupView();
            Window window = new Window { Title = WinExplorerConsoleResources.Admin_Console_Title, Content = view, Width = 400, Height = 760 };
            // Discarding the view lets its pages drop their event subscriptions.
            window.Closed += delegate { view.CleanUp(); };
            window.Show();
        }
    }
}
