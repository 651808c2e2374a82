namespace ra.ce.common
{
	/// <summary>
	/// The signed-in user's profile; the calling program sets it at sign-in.
	/// </summary>
	public class Profile
	{
		public static string pBranch = "";
	}
}
