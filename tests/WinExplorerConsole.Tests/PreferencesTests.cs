/*
 * Checks how the preferences manager stores its values and reads them back. Each test works
 * through the shared DefaultInstance. A second manager, built through its nonpublic constructor,
 * stands for the next start of the program. Values flattens both groups into one array, so a whole
 * set is compared in one assertion. The tests leave the shared instance's preferences changed.
 */
using System;
using System.Diagnostics;
using System.IO;
using com.ibm.team.foundation.core.explorer.events;
using com.ibm.team.foundation.core.explorer.preferences;
using com.ibm.team.foundation.core.tracing;
using Xunit;

namespace WinExplorerConsole.Tests
{
    public class PreferencesTests
    {
        private readonly RTCShellPreferencesManager manager = RTCShellPreferencesManager.DefaultInstance;

        /// <summary>
        /// A manager as the next start of the program makes it, reading what is stored.
        /// </summary>
        private static ShellPreferences NextStart()
        {
            // Passing true lets Activator call a nonpublic constructor, so this builds a separate
            // manager instead of reusing DefaultInstance, which already holds this run's values.
            return ((RTCShellPreferencesManager)Activator.CreateInstance(typeof(RTCShellPreferencesManager), true)).GetShellPreferences();
        }

        [Fact]
        public void NothingStoredGivesTheDefaultsThatRestoreDefaultsUses()
        {
            string stored = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // The empty subfolder is never created, so the new manager finds nothing stored there.
            // The finally block puts the variable back even if reading throws, so the other tests
            // keep using the tests' own folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(stored, "empty"));
            ShellPreferences fresh;
            try
            {
                fresh = NextStart();
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", stored);
            }
            bool icons, workItem, comment, track, checkIn, deliver, warn;
            TraceLevel level;
            manager.GetDefaultGeneralPreferences(out icons, out workItem, out level);
            manager.GetDefaultSourceControlPreferences(out comment, out track, out checkIn, out deliver, out warn);

            // The fresh values are compared with what the manager reports as its defaults, not
            // with literals.
            Assert.Equal(new object[] { icons, workItem, level, comment, track, checkIn, deliver, warn }, Values(fresh));
        }

        [Fact]
        public void StoredPreferencesAreReadAtTheNextStartAndSetTheTracing()
        {
            // The test relies on GetShellPreferences returning the object the store methods save.
            // Storing must also copy the tracing level into the logger's switch, which the first
            // assertion checks.
            ShellPreferences prefs = manager.GetShellPreferences();
            prefs.GeneralPreferences.ShowIconOverlays = false;
            prefs.GeneralPreferences.TracingLevel = TraceLevel.Verbose;
            prefs.SourceControlPreferences.DeliverWithShare = true;
            manager.StoreGeneralPreferences();
            manager.StoreSourceControlPreferences();

            Assert.Equal(TraceLevel.Verbose, Logger.DefaultInstance.LastKnownTraceSwitch.Level);
            Assert.Equal(Values(prefs), Values(NextStart()));
        }

        [Fact]
        public void ImportBringsBackEveryExportedValueStoresThemAndTellsOpenPages()
        {
            ShellPreferences prefs = manager.GetShellPreferences();
            // Every value here differs from its property's default, so a value reset to its
            // default could not pass for an imported one.
            prefs.GeneralPreferences = new GeneralPreferences { ShowIconOverlays = false, PromptWorkItem = false, TracingLevel = TraceLevel.Info };
            prefs.SourceControlPreferences = new SourceControlPreferences { PromptCheckinComment = false, TrackSandbox = false, CheckInBeforeAccept = false, DeliverWithShare = true, WarnForMoreDeliverOrAccept = false };
            object[] exported = Values(prefs);
            string file = Path.GetTempFileName();
            manager.ExportPreferences(file);
            prefs.GeneralPreferences = new GeneralPreferences();
            prefs.SourceControlPreferences = new SourceControlPreferences();
            int told = 0;
            EventHandler<EventArgs> count = delegate { told++; };
            AdminConsoleEventsMediator.DefaultInstance.SavePreferences += count;
            try
            {
                manager.ImportPreferences(file);
            }
            finally
            {
                AdminConsoleEventsMediator.DefaultInstance.SavePreferences -= count;
                File.Delete(file);
            }

            // Import must fill in the existing object instead of replacing it, and must raise
            // SavePreferences exactly once.
            Assert.Same(prefs, manager.GetShellPreferences());
            Assert.Equal(exported, Values(prefs));
            Assert.Equal(exported, Values(NextStart()));
            Assert.Equal(1, told);
        }

        private static object[] Values(ShellPreferences prefs)
        {
            GeneralPreferences general = prefs.GeneralPreferences;
            SourceControlPreferences scm = prefs.SourceControlPreferences;
            return new object[] { general.ShowIconOverlays, general.PromptWorkItem, general.TracingLevel, scm.PromptCheckinComment, scm.TrackSandbox, scm.CheckInBeforeAccept, scm.DeliverWithShare, scm.WarnForMoreDeliverOrAccept };
        }
    }
}
