// Replacement for the client's shared core library: opens a file with the program the system
// associates with it.
using System.Diagnostics;

namespace com.ibm.team.foundation.core.utils
{
    public static class Shell32
    {
        public static void OpenFile(string path)
        {
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }
    }
}
