// Replacement for the client's shared UI library: the hyperlink the console's pages use.
using System.Windows.Documents;

namespace com.ibm.team.foundation.ui.wpf
{
    public class HyperlinkWin7 : Hyperlink
    {
    }
}
