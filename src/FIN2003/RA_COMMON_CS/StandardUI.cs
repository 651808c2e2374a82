using System.Windows.Forms;

namespace ra.ce.common
{
	/// <summary>
	/// The standard look of the screens' controls.
	/// </summary>
	public class StandardUI
	{
		/// <summary>
		/// give the button the image at ImgIndex of the image list
		/// </summary>
		public static void SetBtnPro(ref Button btn, ref ImageList ImgLst, int ImgIndex)
		{
			btn.ImageList = ImgLst;
			btn.ImageIndex = ImgIndex;
		}
	}
}
