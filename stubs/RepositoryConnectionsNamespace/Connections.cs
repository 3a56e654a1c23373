// Stand-in for the repository connections view: the team artifacts page below the console, which
// lists the connections made in this console.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using com.ibm.team.foundation.core.explorer.events;
using com.ibm.team.foundation.ui;
using com.ibm.team.process.ui.authentication;

namespace com.ibm.team.repository.explorer.repositoryconnections
{
    public class Connections : BrowsePage
    {
        private readonly ListBox connectionList = new ListBox { Margin = new Thickness(10), MinHeight = 80 };

        public Connections()
            : base(1, "Team Artifacts", "The repository connections made from this console.", "Manage Team Artifacts")
        {
            Content = connectionList;
            AdminConsoleEventsMediator.DefaultInstance.ConnectedToJazz += OnConnectedToJazz;
        }

        public override void MakeVisible()
        {
            Refresh();
            base.MakeVisible();
        }

        /// <summary>
        /// Stops listening for new connections; call it when the page is discarded.
        /// </summary>
        public void RemoveSubscriptions()
        {
            AdminConsoleEventsMediator.DefaultInstance.ConnectedToJazz -= OnConnectedToJazz;
        }

        private void OnConnectedToJazz(object sender, EventArgs e)
        {
            Refresh();
        }

        private void Refresh()
        {
            connectionList.ItemsSource = RepositoryConnectionUtils.Repositories.ToList();
        }
    }
}
