// Replacement for the client's shared UI library: the help button's tooltip and icon. The
// product's icon is not part of this build, so the icon is a blank placeholder image.
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace com.ibm.team.foundation.ui.util
{
    public static class ProductHelpUtil
    {
        public static readonly string HelpToolTip = "Open the help topics in your browser";

        public static readonly ImageSource HelpIcon = BitmapSource.Create(16, 16, 96, 96, PixelFormats.Bgra32, null, new byte[16 * 16 * 4], 16 * 4);
    }
}
