/*
 * Loads every membership role through MembershipRole_List, sorted by name. Remove opens the role
 * by ID and deletes it, which fails while users still hold it.
 */
namespace LE
{
	public class MembershipRoleList : DataObject
	{
		public MembershipRoleList()
		{
			Open();
		}

		public override bool Open()
		{
			return Open("MembershipRole_List", "Name");
		}

		public bool Remove(int ID)
		{
			using (MembershipRole role = new MembershipRole(ID))
			{
				return role.Remove();
			}
		}
	}
}
