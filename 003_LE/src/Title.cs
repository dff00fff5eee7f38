/*
 * Window captions shared by the forms.
 */
namespace LE
{
	/// <summary>
	/// Window captions.
	/// </summary>
	public class Title
	{
		public const string MembershipRole = "Membership Role";
	}
}
