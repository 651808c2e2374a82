/*
 * Shows modal error boxes with only an OK button: GeneralErr names the source in the caption,
 * OpenTableErr names the table above the message.
 */
using System.Windows.Forms;

namespace ra.ce.common
{
	/// <summary>
	/// The standard error message boxes.
	/// </summary>
	public class StdMsgBox
	{
		public static void GeneralErr(string sMessage, string sSource)
		{
			MessageBox.Show(sMessage, "Error in " + sSource, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void OpenTableErr(string sMessage, string sTable)
		{
			MessageBox.Show("Cannot open table " + sTable + ":\n" + sMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
