// Replacement for the process UI library: opens web addresses in the default browser.
using System.Diagnostics;

namespace com.ibm.team.process.ui
{
    public static class WebUIEnvironment
    {
        public static WebClientUIProvider CurrentWebClientUIProvider { get; } = new WebClientUIProvider();
    }

    public class WebClientUIProvider
    {
        public void OpenWebURL(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
