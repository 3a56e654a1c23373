// Replacement for the client's shared UI library: the expandable help topics of the help panel.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace com.ibm.team.foundation.ui.usercontrols.expander
{
    public abstract class AbstractExpanderItem : Expander
    {
    }

    public class FixedContentExpanderItem : AbstractExpanderItem
    {
        /// <param name="position">the topic's place among the topics shown with it</param>
        public FixedContentExpanderItem(string header, object content, bool isExpanded, int position)
        {
            Header = header;
            Content = content;
            IsExpanded = isExpanded;
            Position = position;
        }

        public int Position { get; private set; }
    }

    public class SectionCollection : ObservableCollection<AbstractExpanderItem>
    {
        public void AddList(List<AbstractExpanderItem> items)
        {
            foreach (AbstractExpanderItem item in items)
                Add(item);
        }
    }
}
