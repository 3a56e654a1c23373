// Replacement for the client's shared UI library: saves a copy of the log file where the user chooses.
using System.IO;
using System.Windows;
using Microsoft.Win32;
using com.ibm.team.foundation.core.tracing;

namespace com.ibm.team.foundation.ui.util
{
    public static class SaveLogFiles
    {
        /// <summary>
        /// Asks where to save and copies the log file there. The program writes a single log file,
        /// so that one is copied whatever the flag says.
        /// </summary>
        public static void SaveLogs(object sender, RoutedEventArgs e, bool allLogs)
        {
            string logFile = Logger.DefaultInstance.FilePath;
            SaveFileDialog dialog = new SaveFileDialog { FileName = Path.GetFileName(logFile), Filter = "Log files (*.log)|*.log|All files (*.*)|*.*" };
            if (dialog.ShowDialog() == true)
                Logger.DefaultInstance.CopyTo(dialog.FileName);
        }
    }
}
