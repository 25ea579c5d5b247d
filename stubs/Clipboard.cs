// Stand-in for the system clipboard (host): Debian's Mono 6.8 gives no image back from its
// X11 clipboard, so this keeps the last image in the process. Form1's unqualified Clipboard
// calls bind to it before System.Windows.Forms.Clipboard.
using System.Drawing;

namespace Numbering
{
	public static class Clipboard
	{
		static Image image;

		public static void SetImage(Image img)
		{
			image = img;
		}

		public static bool ContainsImage()
		{
			return image != null;
		}

		public static Image GetImage()
		{
			return image;
		}
	}
}
