// Replacement for the client's shared core library: the preferences of the Windows Explorer
// integration, in two groups that are stored separately. A new group holds the defaults.
using System.Diagnostics;

namespace com.ibm.team.foundation.core.explorer.preferences
{
    public class ShellPreferences
    {
        public GeneralPreferences GeneralPreferences { get; set; } = new GeneralPreferences();

        public SourceControlPreferences SourceControlPreferences { get; set; } = new SourceControlPreferences();
    }

    public class GeneralPreferences
    {
        public bool ShowIconOverlays { get; set; } = true;

        public bool PromptWorkItem { get; set; } = true;

        public TraceLevel TracingLevel { get; set; } = TraceLevel.Warning;
    }

    public class SourceControlPreferences
    {
        public bool PromptCheckinComment { get; set; } = true;

        public bool TrackSandbox { get; set; } = true;

        public bool CheckInBeforeAccept { get; set; } = true;

        public bool DeliverWithShare { get; set; } = false;

        public bool WarnForMoreDeliverOrAccept { get; set; } = true;
    }
}
