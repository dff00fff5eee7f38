/*
 * Wraps one membership role: the permission flags that every command checks (AllowBrowse,
 * AllowEdit, AllowAddNew, AllowManageLoans ...), the joining and renewal fees, the expiry, the
 * loan scheme and the collections the role may see. Passing an ID loads that row through
 * MembershipRole_GetByID; passing -1 first inserts a role with the default flags through
 * MembershipRole_Add. Save validates and writes every field through MembershipRole_UpdateByID.
 * Remove refuses a role that users still hold, and Validate refuses to take the right to manage
 * every account from the last role that has it.
 */
using System;
using System.Data;
using System.Reflection;

namespace LE
{
	/// <summary>
	/// A membership role.
	/// </summary>
	public class MembershipRole : DataObject
	{
		#region Class-level declarations

		/// <summary>
		/// The name given to a role inserted by New.
		/// </summary>
		private const string TEXT_NEWMEMBERSHIPROLE = "New membership role...";
		private const string ERROR_NOFULLUSERPERMISSIONS = "Permissions: At least one membership role must be allowed to manage all user accounts.";

		private int IDOfMembershipRole;
		private LoanSchemeList listOfLoanSchemes;
		private MembershipRoleCollectionList listOfCollections;

		#endregion

		#region Constructors

		public MembershipRole(int ID)
		{
			if (ID != -1)
			{
				this.NewlyCreated = false;
				this.IDOfMembershipRole = ID;
			}
			else
			{
				this.NewlyCreated = true;
				this.IDOfMembershipRole = this.New();
			}

			this.Open();
		}

		#endregion

		#region Properties

		public int ID
		{
			get { return IDOfMembershipRole; }
		}

		/// <summary>
		/// The loan schemes a role can be given.
		/// </summary>
		public LoanSchemeList ListOfLoanSchemes
		{
			get { return listOfLoanSchemes; }
		}

		public MembershipRoleCollectionList ListOfCollectionsForMembershipRole
		{
			get { return listOfCollections; }
		}

		#endregion

		#region Implementation

		public override int New()
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@Name", TEXT_NEWMEMBERSHIPROLE);
				data.AddParameter("@ID", -1, ParameterDirection.Output);

				int result = -1;
				if (data.Open("MembershipRole_Add", ref result))
					return result;
				return -1;
			}
		}

		public override bool Open()
		{
			if (IDOfMembershipRole == -1)
			{
				InvalidOperationException ex = Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfMembershipRole");
				throw ex;
			}

			AddParameter("@ID", IDOfMembershipRole);
			Open("MembershipRole_GetByID");

			listOfLoanSchemes = new LoanSchemeList();
			listOfCollections = new MembershipRoleCollectionList(IDOfMembershipRole);
			return true;
		}

		public override bool Validate(ref StringList errorList)
		{
			errorList.Clear();
			bool isOK = true;

			if (GetFieldAsString("Name").Trim().Length == 0)
			{
				errorList.Add("Name: Field cannot be blank.");
				isOK = false;
			}

			// Without full user permissions here, another role must keep them.
			if (!(GetFieldAsBool("AllowManageAccounts") && GetFieldAsBool("AllowManageAllAccounts")))
			{
				using (DataObject data = new DataObject())
				{
					int count = 0;
					data.AddParameter("@ID", IDOfMembershipRole);
					data.AddParameter("@Count", -1, ParameterDirection.Output);
					data.Open("MembershipRole_GetCountWithFullUserPermissions", ref count);
					if (count < 1)
					{
						errorList.Add(ERROR_NOFULLUSERPERMISSIONS);
						isOK = false;
					}
				}
			}

			this.isValidated = isOK;
			return isOK;
		}

		public override bool Save(ref StringList errorList)
		{
			if (Validate(ref errorList) == false)
				return false;

			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfMembershipRole);
				data.AddParameter("@Code", GetField("Code"));
				data.AddParameter("@Name", GetField("Name"));
				data.AddParameter("@Description", GetField("Description"));
				data.AddParameter("@IsInteractive", GetField("IsInteractive"));
				data.AddParameter("@IsJoiningFeePayable", GetField("IsJoiningFeePayable"));
				data.AddParameter("@JoiningFee", GetField("JoiningFee"));
				data.AddParameter("@IsRenewalRequired", GetField("IsRenewalRequired"));
				data.AddParameter("@RenewalPeriod", GetField("RenewalPeriod"));
				data.AddParameter("@IsRenewalFeePayable", GetField("IsRenewalFeePayable"));
				data.AddParameter("@RenewalFee", GetField("RenewalFee"));
				data.AddParameter("@HasExpiryDate", GetField("HasExpiryDate"));
				data.AddParameter("@ExpiryDate", GetField("ExpiryDate"));
				data.AddParameter("@AllowBrowse", GetField("AllowBrowse"));
				data.AddParameter("@AllowEdit", GetField("AllowEdit"));
				data.AddParameter("@AllowReview", GetField("AllowReview"));
				data.AddParameter("@AllowAddNew", GetField("AllowAddNew"));
				data.AddParameter("@AllowPrint", GetField("AllowPrint"));
				data.AddParameter("@AllowManageLoans", GetField("AllowManageLoans"));
				data.AddParameter("@AllowManageAllLoans", GetField("AllowManageAllLoans"));
				data.AddParameter("@AllowManageAccounts", GetField("AllowManageAccounts"));
				data.AddParameter("@AllowManageAllAccounts", GetField("AllowManageAllAccounts"));
				data.AddParameter("@AllowEditLogin", GetField("AllowEditLogin"));
				data.AddParameter("@AllowEditPersonal", GetField("AllowEditPersonal"));
				data.AddParameter("@AllowEditMembership", GetField("AllowEditMembership"));
				data.AddParameter("@AllowEditSettings", GetField("AllowEditSettings"));
				data.AddParameter("@LoanSchemeID", GetField("LoanSchemeID"));
				data.AddParameter("@AllowViewAllCollections", GetField("AllowViewAllCollections"));

				return data.Execute("MembershipRole_UpdateByID");
			}
		}

		/// <summary>
		/// Returns false, and keeps the role, while any user holds it.
		/// </summary>
		public override bool Remove()
		{
			using (DataObject data = new DataObject())
			{
				int totalCount = 0;
				data.AddParameter("@MembershipRoleID", IDOfMembershipRole);
				data.AddParameter("@TotalCount", -1, ParameterDirection.Output);
				data.Open("User_GetCountByMembershipRoleID", ref totalCount);
				if (totalCount > 0)
					return false;
			}

			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfMembershipRole);
				return data.Execute("MembershipRole_RemoveByID");
			}
		}

		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing && !disposed)
			{
				if (listOfLoanSchemes != null)
					listOfLoanSchemes.Dispose();
				if (listOfCollections != null)
					listOfCollections.Dispose();
			}
			base.Dispose(isDisposing);
		}

		#endregion

		#region Static functions

		public static int GetCountOfMembershipRoles()
		{
			using (DataObject data = new DataObject())
			{
				int count = 0;
				data.AddParameter("@Count", -1, ParameterDirection.Output);
				data.Open("MembershipRole_GetCount", ref count);
				return count;
			}
		}

		public static bool IsMembershipRoleInteractive(int ID)
		{
			using (DataObject data = new DataObject())
			{
				bool result = false;
				data.AddParameter("@ID", ID);
				data.AddParameter("@Result", false, ParameterDirection.Output);
				data.Open("MembershipRole_IsInteractive", ref result);
				return result;
			}
		}

		#endregion
	}
}
