// Replacement for the client's shared core library: the program's log file, which receives the
// trace output, and the trace switch that the stored tracing preference sets.
using System;
using System.Diagnostics;
using System.IO;

namespace com.ibm.team.foundation.core.tracing
{
    public class Logger
    {
        public static Logger DefaultInstance { get; } = new Logger();

        private Logger()
        {
            Timestamp = DateTime.Now.ToString("yyyyMMdd-HHmmss");
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WinExplorerConsole", "logs");
            Directory.CreateDirectory(folder);
            FilePath = Path.Combine(folder, "console-" + Timestamp + ".log");
            // Shared for reading and writing, so the log can be opened and copied while it is written.
            StreamWriter writer = new StreamWriter(new FileStream(FilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)) { AutoFlush = true };
            Trace.Listeners.Add(new TextWriterTraceListener(writer));
            LastKnownTraceSwitch = new TraceSwitch("LastKnownTraceSwitch", "The level set by the tracing preference");
        }

        /// <summary>
        /// When the program started; it names the log file.
        /// </summary>
        public string Timestamp { get; private set; }

        public string FilePath { get; private set; }

        public TraceSwitch LastKnownTraceSwitch { get; private set; }

        public void CopyTo(string target)
        {
            using (FileStream log = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (FileStream copy = File.Create(target))
            {
                log.CopyTo(copy);
            }
        }
    }
}
