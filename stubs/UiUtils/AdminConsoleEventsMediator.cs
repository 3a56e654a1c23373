// Replacement for the client's shared core library: the events the console's pages and dialogs
// send each other.
using System;

namespace com.ibm.team.foundation.core.explorer.events
{
    public class AdminConsoleEventsMediator
    {
        public static AdminConsoleEventsMediator DefaultInstance { get; } = new AdminConsoleEventsMediator();

        /// <summary>
        /// A repository connection was made or a team joined.
        /// </summary>
        public event EventHandler<EventArgs> ConnectedToJazz;

        /// <summary>
        /// The stored preferences were replaced, so open pages should read them again.
        /// </summary>
        public event EventHandler<EventArgs> SavePreferences;

        public void OnConnectedToJazz()
        {
            ConnectedToJazz?.Invoke(this, EventArgs.Empty);
        }

        public void OnSavePreferences()
        {
            SavePreferences?.Invoke(this, EventArgs.Empty);
        }
    }
}
