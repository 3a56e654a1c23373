// Replacement for the client's shared core library: loads and stores the preferences, each group
// in its own file under the user's application-data folder, and exports and imports both groups.
using System;
using System.IO;
using System.Xml.Serialization;
using com.ibm.team.foundation.core.explorer.events;
using com.ibm.team.foundation.core.tracing;

namespace com.ibm.team.foundation.core.explorer.preferences
{
    public class RTCShellPreferencesManager
    {
        public static RTCShellPreferencesManager DefaultInstance { get; } = new RTCShellPreferencesManager();

        private readonly string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WinExplorerConsole");
        private readonly ShellPreferences prefs = new ShellPreferences();

        private RTCShellPreferencesManager()
        {
            Directory.CreateDirectory(folder);
            // A group that was never stored keeps its defaults.
            if (File.Exists(GeneralFile))
                prefs.GeneralPreferences = Read<GeneralPreferences>(GeneralFile);
            if (File.Exists(SourceControlFile))
                prefs.SourceControlPreferences = Read<SourceControlPreferences>(SourceControlFile);
            ApplyTracingLevel();
        }

        private string GeneralFile
        {
            get { return Path.Combine(folder, "GeneralPreferences.xml"); }
        }

        private string SourceControlFile
        {
            get { return Path.Combine(folder, "SourceControlPreferences.xml"); }
        }

        /// <summary>
        /// The one preferences object that every page shares.
        /// </summary>
        public ShellPreferences GetShellPreferences()
        {
            return prefs;
        }

        public void StoreGeneralPreferences()
        {
            Write(GeneralFile, prefs.GeneralPreferences);
            ApplyTracingLevel();
        }

        public void StoreSourceControlPreferences()
        {
            Write(SourceControlFile, prefs.SourceControlPreferences);
        }

        public void GetDefaultGeneralPreferences(out bool showIconOverlays, out bool promptWorkItem, out System.Diagnostics.TraceLevel tracingLevel)
        {
            GeneralPreferences defaults = new GeneralPreferences();
            showIconOverlays = defaults.ShowIconOverlays;
            promptWorkItem = defaults.PromptWorkItem;
            tracingLevel = defaults.TracingLevel;
        }

        public void GetDefaultSourceControlPreferences(out bool promptCheckinComment, out bool trackSandbox, out bool checkInBeforeAccept, out bool deliverWithShare, out bool warnForMoreDeliverOrAccept)
        {
            SourceControlPreferences defaults = new SourceControlPreferences();
            promptCheckinComment = defaults.PromptCheckinComment;
            trackSandbox = defaults.TrackSandbox;
            checkInBeforeAccept = defaults.CheckInBeforeAccept;
            deliverWithShare = defaults.DeliverWithShare;
            warnForMoreDeliverOrAccept = defaults.WarnForMoreDeliverOrAccept;
        }

        /// <summary>
        /// Writes both groups to one file.
        /// </summary>
        public void ExportPreferences(string path)
        {
            Write(path, prefs);
        }

        /// <summary>
        /// Reads both groups from an exported file into the shared preferences, stores them and
        /// tells open pages to read them again.
        /// </summary>
        public void ImportPreferences(string path)
        {
            ShellPreferences imported = Read<ShellPreferences>(path);
            prefs.GeneralPreferences = imported.GeneralPreferences;
            prefs.SourceControlPreferences = imported.SourceControlPreferences;
            StoreGeneralPreferences();
            StoreSourceControlPreferences();
            AdminConsoleEventsMediator.DefaultInstance.OnSavePreferences();
        }

        private void ApplyTracingLevel()
        {
            Logger.DefaultInstance.LastKnownTraceSwitch.Level = prefs.GeneralPreferences.TracingLevel;
        }

        private static T Read<T>(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        private static void Write<T>(string path, T value)
        {
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, value);
            }
        }
    }
}
