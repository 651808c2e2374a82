using System.Drawing;
using System.Windows.Forms;

namespace ra.ce.common
{
	/// <summary>
	/// The shared images of the screens' buttons.
	/// </summary>
	public class frmImage
	{
		/// <summary>
		/// 16x16 images; index 0 is a blank placeholder
		/// </summary>
		public static ImageList ImgLst16 = NewImgLst16();

		private static ImageList NewImgLst16()
		{
			ImageList imgLst = new ImageList();
			imgLst.ImageSize = new Size(16, 16);
			imgLst.Images.Add(new Bitmap(16, 16));
			return imgLst;
		}
	}
}
