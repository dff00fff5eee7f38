using System;
using System.Data;
using System.Data.SqlTypes;
using System.Reflection;


namespace LE
{
	/// <summary>
	/// Represents the User in the library system.
	/// </summary>
	public class User : DataObject
	{
		private const string TEXT_MEMBSERHIPRENEWALDESCRIPTION = "Membership renewal fee to {0} for {1:c}.";
		private const string TEXT_MEMBSERHIPJOININGDESCRIPTION = "Membership joining fee for {0:c}.";
		
		public const string TEXT_MEMBSERHIPRENEWED = "The membership for this user has been renewed to {0}.";

		private const string TEXT_ACTIVESTATUS = "Active";

		/// <summary>
		/// Used to query the deletion of a User.
		/// </summary>
		public const string QUERY_REMOVEUSER = "Would you like to remove this user?";
		
		/// <summary>
		/// Used to query the creation of a user, on data entry.
		/// </summary>
		public const string QUERY_ADDUSER = "Do you want to create a new user '{0} {1}'?";

		/// <summary>
		/// Used to query the settling of a charge for renewal.
		/// </summary>
		public const string QUERY_ADDPAYMENTFORRENEWAL = "The charge for this renewal is unpaid, would you like to settle the charge now?";

		/// <summary>
		/// Used to query whether a member should renew.
		/// </summary>
		public const string QUERY_ADDRENEWAL = "The membership for this user will be extended by {0} month(s) to {1}.";

		/// <summary>
		/// Used to query the settling of a joining fee.
		/// </summary>
		public const string QUERY_ADDPAYMENTFORJOINING = "The charge for this joining fee is unpaid, would you like to settle the charge now?";
		
		// Used if a user cannot be deleted.
		public const string ERROR_CANTDELETEUSER = "This item cannot be removed because it is associated with entries in your database.";
		private const string ERROR_RENEWALBEFOREEND = "The renewal date cannot be before the current end date.";
		public const string ERROR_LOGINNAMEISUSED = "This name is already in use by another user, please try an alternative.";
		private const string ERROR_MEMBERSHIPCHARGEEXISTS = "A membership renewal charge already exists.";
		public const string ERROR_NOMEMBERHIPROLERENEWAL = "The membership role for this user does not define values for renewal.\r\n\r\nYou can enter a new 'End Date' value for the membership manually.";
		public const string ERROR_CANTCALCULATERENEWAL = "The renewal date cannot be calculated without a current end date.";
		private const string ERROR_INVALIDSTATUS = "This user account is not active.";
		private const string ERROR_MEMBERSHIPROLEXPIRED = "The membership for this account has expired.";

		// ID of the user.
		private int	IDOfUser;

		private CodeList listOfTitles;
		private CodeList listOfGenders;
		private CodeList listOfMembershipStatus;
		private MembershipRoleList listOfMembershipRoles;
		private ChargeList listOfCharges;
		private ReservationList listOfReservations;
		private CollectionItemLoanList listOfLoans;
		private int IDOfJoiningFee;

		/// <summary>
		/// Gets the id of the user.
		/// </summary>
		public int ID
		{
			get { return IDOfUser; }
		}

		/// <summary>
		/// Gets the ID of the membership role to which the user belongs.
		/// </summary>
		public int MembershipRoleID
		{
			get { if (dataSet != null) return GetFieldAsInt("MembershipRoleID"); else return -1; }
		}

		/// <summary>
		/// Gets the full name of the user. 
		/// </summary>
		public string FullName
		{
			get
			{
				return Helper.GetFullName(GetFieldAsString("LastName"), GetFieldAsString("FirstName"));
			}
		}

		/// <summary>
		/// Gets the list of titles available.
		/// </summary>
		public CodeList ListOfTitles
		{
			get { return listOfTitles; }
		}

		/// <summary>
		/// Gets the list of genders available.
		/// </summary>
		public CodeList ListOfGenders
		{
			get { return listOfGenders; }
		}

		/// <summary>
		/// Gets the list of membership status'.
		/// </summary>
		public CodeList ListOfMembershipStatus
		{
			get { return listOfMembershipStatus; }
		}

		/// <summary>
		/// Gets the list of membership roles.
		/// </summary>
		public MembershipRoleList ListOfMembershipRoles
		{
			get { return listOfMembershipRoles; }
		}

		/// <summary>
		/// Gets the list of charges.
		/// </summary>
		public ChargeList ListOfCharges
		{
			get { return listOfCharges; }
		}

		/// <summary>
		/// Gets the list of reservations.
		/// </summary>
		public ReservationList ListOfReservations
		{
			get { return listOfReservations; }
		}

		/// <summary>
		/// Gets the list of loans.
		/// </summary>
		public CollectionItemLoanList ListOfLoans
		{
			get { return listOfLoans; }
		}

		/// <summary>
		/// Gets the id of a joining fee for a new member.
		/// </summary>
		public int JoiningFeeID
		{
			get { return IDOfJoiningFee; }
		}

		/// <summary>
		/// Initialises the object for an existing user, or creates a new user if the ID is -1.
		/// </summary>
		/// <param name="ID">The ID of the user.</param>
		public User(int ID) 
		{
			if (ID != -1)
			{
				NewlyCreated = false;
				IDOfUser = ID;
			}
			else
			{
				NewlyCreated = true;
				IDOfUser = this.New();
			}

			Open();
		}

		/// <summary>
		/// Initialises an empty object.
		/// </summary>
		public User() : base()
		{
		}

		~User()
		{
			Dispose(false);
		}
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	
		/// <summary>
		/// Ensures all base objects are closed.
		/// </summary>
		protected virtual void Dispose(bool isDisposing)
		{
			if (disposed)
				return;
			
			if (isDisposing)
			{
				if (listOfGenders != null)
					listOfGenders.Dispose();
				if (listOfTitles != null)
					listOfTitles.Dispose();
				if (listOfMembershipRoles != null)
					listOfMembershipRoles.Dispose();
				if (listOfMembershipStatus != null)
					listOfMembershipStatus.Dispose();
				if (listOfCharges != null)
					listOfCharges.Dispose();
				if (listOfLoans != null)
					listOfLoans.Dispose();
				if (listOfReservations != null)
					listOfReservations.Dispose();
			}
			
			base.Dispose(isDisposing);
			
			disposed = true;
		}

		private void Open()
		{
			Media media = new Media("ALL");
			
			listOfGenders = new CodeList(Code.CodeTypes.Gender, media);
			listOfGenders.Open();
			listOfTitles = new CodeList(Code.CodeTypes.Title, media);
			listOfTitles.Open();
			listOfMembershipStatus = new CodeList(Code.CodeTypes.MembershipStatus, media);
			listOfMembershipStatus.Open();
			listOfMembershipRoles = new MembershipRoleList();

			bool fShowChargesWithNoUserReference = true;
			bool fShowInvoicedCharges = false;
			listOfCharges = new ChargeList(IDOfUser, fShowChargesWithNoUserReference, fShowInvoicedCharges);

			listOfReservations = new ReservationList(-1, IDOfUser);

			AddParameter("@ID", IDOfUser);
			Open("User_GetByID");

			if (NewlyCreated)
			{
				// Add accession number if new.
				string accnum = AccessionNumber.GetNextValue(AccessionNumber.AccessionNumberTypes.User);

				if (accnum != string.Empty)
					SetFieldValue("Code", accnum);
				
				// If we're the first user, get the default role.
				int total = MembershipRole.GetCountOfMembershipRoles();

				if (total == 1)
				{
					int roleID = -1;
					using (MembershipRoleList roles = new MembershipRoleList())
					{
						roleID = roles.GetFieldAsInt("ID");
					}

					if (roleID > 0)
						SetFieldValue("MembershipRoleID", roleID);
				}
			}

			string passwordEncrypted = GetFieldAsString("Password");

			if (passwordEncrypted != string.Empty)
			{
				try
				{
					try
					{
						string passwordDecrypted = Helper.DecryptString(passwordEncrypted);
						SetFieldValue("Password", passwordDecrypted);
					}
					catch
					{
						SetFieldValue("Password", "");
					}
				}
				finally
				{
					AcceptChanges();
				}
			}

			IDOfJoiningFee = -1;
		}

		/// <summary>
		/// Opens the current loans of the user.
		/// </summary>
		public void OpenLoans()
		{
			bool fShowHistory = false;
			listOfLoans = new CollectionItemLoanList(-1, ID, fShowHistory);
		}

		/// <summary>
		/// Updates the database with a new title if required.
		/// </summary>
		public void UpdateTitle(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("TitleID") == -1 && controlText.Trim() == string.Empty)
				return;

			if (controlText.Trim() != string.Empty)
			{
				if (listOfTitles.FindRow("Description", controlText.Trim()) != -1)
					return;
			}
			else
				return;

			int titleID = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.Title, controlText, mediaType);

			if (titleID != -1)
				SetFieldValue("TitleID", titleID);
			else
				SetFieldValueToNull("TitleID");
		}

		private const string ERROR_INVALIDLOGIN = "The user name or password you have entered are incorrect. Please try again.";

		/// <summary>
		/// Checks a login name and password against the database.
		/// </summary>
		/// <returns>True if the user exists.</returns>
		public bool Validate(string loginName, string password, ref StringList errors)
		{
			using (DataObject databaseObject = new DataObject())
			{
				databaseObject.AddParameter("@LoginName", loginName);
				databaseObject.AddParameter("@Password", Helper.EncryptString(password));
				databaseObject.AddParameter("@ID", -1, ParameterDirection.Output);

				int userID = -1;

				databaseObject.Open("User_ValidateLogin", ref userID);

				if (userID > 0)
				{
					if (IsUserAccountValid(userID, ref errors) == false)
						return false;

					NewlyCreated = false;
					IDOfUser = userID;
					ClearParameters();
					AddParameter("@ID", IDOfUser);
					Open("User_GetByID");
					return true;
				}
				else
				{
					errors.Add(ERROR_INVALIDLOGIN);
					return false;
				}
			}
		}

		public static bool IsUserAccountValid(int userID, ref StringList errors)
		{
			// Check for valid status.
			int statusID = -1;
			int membershipRoleID = -1;
			SqlDateTime membershipRoleEndDate = SqlDateTime.Null;

			using (DataObject user = User.GetUser(userID))
			{
				statusID = user.GetFieldAsInt("StatusID");
				membershipRoleID = user.GetFieldAsInt("MembershipRoleID");
				membershipRoleEndDate = user.GetFieldAsDateTime("EndDate");
			}

			if (statusID < 1)
			{
				errors.Add(ERROR_INVALIDSTATUS);
				return false;
			}

			using (Code statusCode = new Code(statusID))
			{
				string statusText = statusCode.GetFieldAsString("Description");

				if (statusText != TEXT_ACTIVESTATUS)
				{
					errors.Add(ERROR_INVALIDSTATUS);
					return false;
				}
			}
			
			// Check for valid expiration date.
			if (!membershipRoleEndDate.IsNull && membershipRoleEndDate < (SqlDateTime)DateTime.Today)
			{
				errors.Add(ERROR_MEMBERSHIPROLEXPIRED);
				return false;
			}
			
			// Check the role.
			if (membershipRoleID < 1)
				return true;

			bool fHasExpiryDate = false;
			SqlDateTime membershipRoleExpiryDate = SqlDateTime.Null;

			using (MembershipRole role = new MembershipRole(membershipRoleID))
			{
				fHasExpiryDate = role.GetFieldAsBool("HasExpiryDate");
				membershipRoleExpiryDate = role.GetFieldAsDateTime("ExpiryDate");
			}

			if (fHasExpiryDate && !membershipRoleExpiryDate.IsNull)
			{
				if (membershipRoleExpiryDate.Value <= DateTime.Today)
				{
					errors.Add(ERROR_MEMBERSHIPROLEXPIRED);
					return false;
				}
			}
			
			return true;
		}

		/// <summary>
		/// Validates a User.
		/// </summary>
		/// <param name="errorList">An error list to hold validation errors.</param>
		/// <returns>True if the User is valid, false if not.</returns>
		public override bool Validate(ref StringList errorList)
		{
			errorList.Clear();
			bool isValidated = true;

			if (GetFieldAsString("LastName").Trim() == string.Empty)
			{
				errorList.Add("Name: Field cannot be blank.");
				isValidated = false;
			}

			if (GetFieldAsString("MembershipRoleID") == string.Empty)
			{
				errorList.Add("Role: Field cannot be blank.");
				isValidated = false;
			}
			else if (GetFieldAsString("LoginName").Trim() == string.Empty)
			{
				int roleID = GetFieldAsInt("MembershipRoleID");

				if (MembershipRole.IsMembershipRoleInteractive(roleID))
				{
					errorList.Add("Login Name: Field cannot be blank.");
					isValidated = false;
				}
			}

			// Check the login name is unique.
			if (GetFieldAsString("LoginName").Trim() != string.Empty)
			{
				string loginName = GetFieldAsString("LoginName");
				int thisID = GetFieldAsInt("ID");
				
				if (IsLoginNameAvailable(loginName, thisID) == false)
				{
					errorList.Add("Login Name: " + ERROR_LOGINNAMEISUSED);
					isValidated = false;
				}
			}

			if (GetFieldAsString("StatusID") == string.Empty)
			{
				errorList.Add("Status: Field cannot be blank.");
				isValidated = false;
			}

			this.isValidated = isValidated;

			return isValidated;
		}

		/// <summary>
		/// Saves a User.
		/// </summary>
		/// <param name="errorList">An error list to hold validation errors.</param>
		/// <returns>True if the User is saved successfully, false if not.</returns>
		public override bool Save(ref StringList errorList)
		{
			if (this.Validate(ref errorList) == false)
				return false;

			// Encrypt password.
			string password = GetFieldAsString("Password");

			if (password != string.Empty)
			{
				password = Helper.EncryptString(password);
			}

			if (NewlyCreated)
			{
				SqlDateTime currentEndDate = SqlDateTime.Null;
				UpdateEndDateForMembershipRole(ref currentEndDate);

				if (IsJoiningFeePayable())
				{
					// If this is a new member then attempt to create a charge.
					IDOfJoiningFee = CreateMembershipJoiningCharge(ref errorList);
				}
			}
			else
				IDOfJoiningFee = -1;

			// Save user.
			 using (DataObject databaseObject = new DataObject())
			 {
				 databaseObject.AddParameter("@ID", IDOfUser);
				 databaseObject.AddParameter("@Code", GetField("Code"));
				 databaseObject.AddParameter("@GenderID", GetField("GenderID"));
				 databaseObject.AddParameter("@DateOfBirth", GetField("DateOfBirth"));
				 databaseObject.AddParameter("@TitleID", GetField("TitleID"));
				 databaseObject.AddParameter("@FirstName", GetField("FirstName"));
				 databaseObject.AddParameter("@MiddleName", GetField("MiddleName"));
				 databaseObject.AddParameter("@LastName", GetField("LastName"));
				 databaseObject.AddParameter("@MembershipRoleID", GetField("MembershipRoleID"));
				 databaseObject.AddParameter("@StatusID", GetField("StatusID"));
				 databaseObject.AddParameter("@StartDate", GetField("StartDate"));
				 databaseObject.AddParameter("@EndDate", GetField("EndDate"));
				 databaseObject.AddParameter("@LoginName", GetField("LoginName"));
				 if (password != string.Empty)
					 databaseObject.AddParameter("@Password", password);
				 else
					 databaseObject.AddParameter("@Password", GetField("Password"));
				 databaseObject.AddParameter("@Notes", GetField("Notes"));
				 if (!databaseObject.Execute("User_UpdateByID"))
					 return false;
			 }

			NewlyCreated = false;
			return true;
		}

		private const string TEXT_NEWUSER = "New User...";

		/// <summary>
		/// Creates a new User
		/// </summary>
		public override int New()
		{
			using (DataObject databaseObject = new DataObject())
			{
				databaseObject.AddParameter("@ID", -1, ParameterDirection.Output);
				databaseObject.AddParameter("@LastName", TEXT_NEWUSER);
				databaseObject.AddParameter("@StartDate", DateTime.Today);
				int id = -1;

				if (databaseObject.Open("User_Add", ref id))
				{
					// Add Address.
					using (Address address = new Address(id, Address.AddressTypes.User))
					{
					}

					return id;
				}
				else
					return -1;
			}
		}
		
		/// <summary>
		/// Gets a user from the database.
		/// </summary>
		/// <param name="userID">The id of the user.</param>
		/// <returns>A DataObject containing the user.</returns>
		public static DataObject GetUser(int userID)
		{
			if (userID == -1)
			{
				System.InvalidOperationException exc = Log.InvalidOperationException(typeof(User), MethodInfo.GetCurrentMethod(), "userID");
				throw exc;
			}
			
			DataObject user = new DataObject();
			
			try
			{
				user.AddParameter("@ID", userID);
				user.Open("User_GetByID");
			}
			finally
			{
			}

			return user;
		}

		/// <summary>
		/// Removes a User.
		/// </summary>
		/// <returns>True if a User is removed.</returns>
		public override bool Remove()
		{
			// Check there's more than 1.
			if (GetCountOfUsers() == 1)
				return false;

			// Check there are no loans.
			int count = 0;
			DataObject loans = new DataObject();

			try
			{
				loans.AddParameter("@UserID", ID, ParameterDirection.Input);
				loans.AddParameter("@TotalCount", -1, ParameterDirection.Output);
				loans.Open("Collection_GetCountByUserID", ref count);

				if (count > 0)
					return false;
			}
			finally
			{
				loans.Dispose();
			}

			// Check there are no reviews.
			int countReviews = 0;
			DataObject reviews = new DataObject();

			try
			{
				reviews.AddParameter("@UserID", ID, ParameterDirection.Input);
				reviews.AddParameter("@TotalCount", -1, ParameterDirection.Output);
				reviews.Open("Review_GetCountByUserID", ref countReviews);
				
				if (countReviews > 0)
					return false;
			}
			finally
			{
				reviews.Dispose();
			}
			
			// Check there are no charges.
			int chargeCount = 0;
			DataObject charges = new DataObject();

			try
			{
				charges.AddParameter("@UserID", ID, ParameterDirection.Input);
				charges.AddParameter("@TotalCount", -1, ParameterDirection.Output);
				charges.Open("Charge_GetCountByUserID", ref chargeCount);
				
				if (chargeCount > 0)
					return false;
			}
			finally
			{
				charges.Dispose();
			}

			// Remove the User. 
			using (DataObject databaseObject = new DataObject())
			{
				// Remove Address.
				int IDOfAddress = GetIDOfAddress();

				if (IDOfAddress != -1)
				{
					Address address = new Address(IDOfAddress);
					address.Remove();
					address.Dispose();
				}

				// Remove user.
				databaseObject.AddParameter("@ID", IDOfUser);
				return databaseObject.Execute("User_RemoveByID");
			}
		}

		/// <summary>
		/// Gets a default user in the database.
		/// </summary>
		public static User GetDefaultUser()
		{
			using (DataObject databaseObject = new DataObject())
			{
				databaseObject.AddParameter("@ID", -1, ParameterDirection.Output);
				int id = -1;
				databaseObject.Open("User_GetDefaultID", ref id);

				if (id > 0)
					return new User(id);
				else
					return null;
			}
		}

		/// <summary>
		/// Gets the ID of a user of the given name. If a user of the name does not exist, 
		/// one is created.
		/// </summary>
		/// <param name="userName">The user to find the ID for.</param>
		public static int GetOrAddUser(string userName)
		{
			if (userName == string.Empty)
			{
				System.ArgumentNullException exc = Log.ArgumentNullException(null, null, "userName");
				throw exc;
			}

			string surname = "";
			string forename = "";
			string middlenames = "";

			int id = User.DoesUserExist(userName, ref surname, ref forename, ref middlenames);

			if (id == -1)
			{
				User user = new User(-1);
				try
				{
					user.SetFieldValue("LastName", surname);
					user.SetFieldValue("FirstName", forename);
					user.SetFieldValue("MiddleName", middlenames);

					StringList listOfErrors = new StringList();

					if (user.Save(ref listOfErrors))
						id = user.ID;
				}
				finally
				{
					user.Dispose();
				}
			}

			return id;
		}

		/// <summary>
		/// Checks the database for a user of the given name.
		/// </summary>
		/// <param name="fullName">The full name of the user.</param>
		/// <param name="surname">Returns the surname of the user.</param>
		/// <param name="forename">Returns the forename of the user.</param>
		/// <param name="middlenames">Returns the middlenames of the user.</param>
		/// <returns>-1 if the user is not in the database, the id of the user otherwise.</returns>
		public static int DoesUserExist(string fullName, ref string surname, ref string forename, ref string middlenames)
		{
			using (DataObject databaseObject = new DataObject())
			{
				Helper.SplitName(fullName, ref surname, ref forename, ref middlenames);
				databaseObject.AddParameter("@LastName", surname);
				databaseObject.AddParameter("@FirstName", forename);
				databaseObject.AddParameter("@ID", -1, ParameterDirection.Output);

				int id = -1;
				databaseObject.Open("User_FindByName", ref id);

				if (id > 0)
					return id;
				else
					return -1;
			}
		}

		/// <summary>
		/// Gets the ID of the Address object in the database.
		/// </summary>
		/// <returns>-1 if the Address object is not in the database, the id of the Address otherwise.</returns>
		public int GetIDOfAddress()
		{
			using (DataObject databaseObject = new DataObject())
			{
				databaseObject.AddParameter("@ID", -1, ParameterDirection.Output);
				databaseObject.AddParameter("@ParentID", IDOfUser);
				
				int id = -1;

				if (databaseObject.Open("User_GetAddressID", ref id))
					return id;
				else
					return -1;
			}
		}

		/// <summary>
		/// Gets the number of users in the database.
		/// </summary>
		public static int GetCountOfUsers()
		{
			int count = 0;

			using (DataObject databaseObject = new DataObject())
			{
				databaseObject.AddParameter("@Result", -1, ParameterDirection.Output);

				databaseObject.Open("User_GetCount", ref count);

				return count;
			}
		}

		/// <summary>
		/// Check the database for the existence of a login name.
		/// </summary>
		/// <param name="loginName">The login name to check.</param>
		/// <param name="userID">The id of the user, as this can be the same as the login name. Set to -1 if you don't want this check.</param>
		/// <returns>True if the name does not exist.</returns>
		public static bool IsLoginNameAvailable(string loginName, int userID)
		{
			using (DataObject databaseObject = new DataObject())
			{
				databaseObject.AddParameter("@ID", userID);
				databaseObject.AddParameter("@LoginName", loginName);
				databaseObject.AddParameter("@Result", false, ParameterDirection.Output);
				
				bool result = false;

				if (databaseObject.Open("User_DoesLoginNameExist", ref result))
					return !result;
				else
					return false;
			}
		}

		/// <summary>
		/// Gets the ID of the user for the code given.
		/// </summary>
		/// <param name="code">The code of the user.</param>
		/// <returns>-1 if the user does not exist, a positive number if the user is in the database.</returns>
		public static int GetIDForCode(string code)
		{
			if (string.IsNullOrEmpty(code))
				return -1;

			using (DataObject databaseObject = new DataObject())
			{
				databaseObject.AddParameter("@Code", code);
				int id = -1;

				if (databaseObject.Open("User_GetByCode"))
				{
					if (databaseObject.Count > 0)
					{
						id = databaseObject.GetFieldAsInt("ID");

						if (id > 0)
							return id;
						else
							return -1;
					}
					else
						return -1;
				}
				else
					return -1;
			}
		}

		/// <summary>
		/// Asks whether a user must pay a joining fee.
		/// </summary>
		/// <returns>True if the joining fee is relevant, false if not.</returns>
		public bool IsJoiningFeePayable()
		{
			int roleID = GetFieldAsInt("MembershipRoleID");

			if (roleID == -1)
				return false;

			using (MembershipRole role = new MembershipRole(roleID))
			{
				return role.GetFieldAsBool("IsJoiningFeePayable");
			}
		}

		/// <summary>
		/// Creates a membership joining charge using the required information in the membership role fields.
		/// </summary>
		/// <param name="listOfErrors">The error list used to report errors.</param>
		/// <returns>-1 if the charge cannot be created, some positive number if the charge is created successfully.</returns>
		public int CreateMembershipJoiningCharge(ref StringList listOfErrors)
		{
			int membershipRoleID = GetFieldAsInt("MembershipRoleID");

			if (membershipRoleID == -1)
				return -1;

			decimal fee = new Decimal(0);

			using (MembershipRole role = new MembershipRole(membershipRoleID))
			{
				fee = role.GetFieldAsDecimal("JoiningFee");
			}

			string description = string.Format(TEXT_MEMBSERHIPJOININGDESCRIPTION, fee);

			using (Charge charge = new Charge(-1, ID, description, DateTime.Today, fee))
			{
				if (charge.Save(ref listOfErrors))
					return charge.ID;
				else
					return -1;
			}
		}

		/// <summary>
		/// Asks whether a user must pay a renewal fee.
		/// </summary>
		/// <returns>True if the fee is relevant, false if not.</returns>
		public bool IsRenewalFeePayable()
		{
			int roleID = GetFieldAsInt("MembershipRoleID");

			if (roleID == -1)
				return false;

			bool fIsRenewalFeePayable = false;

			using (MembershipRole role = new MembershipRole(roleID))
			{
				return fIsRenewalFeePayable = role.GetFieldAsBool("IsRenewalFeePayable");
			}
		}

		/// <summary>
		/// Asks whether the renewal charge for this member has been created.
		/// </summary>
		/// <param name="chargeID">Receives the id of the charge, or -1.</param>
		public bool HasMembershipRenewalCharge(ref int chargeID)
		{
			using (DataObject databaseObject = new DataObject())
			{
				databaseObject.AddParameter("@UserID", ID);
				databaseObject.AddParameter("@Result", -1, ParameterDirection.Output);

				chargeID = -1;

				if (databaseObject.Open("User_GetMembershipRenewalChargeID", ref chargeID))
				{
					if (chargeID > 0)
						return true;
					else
						return false;
				}
				else
					return false;
			}
		}
		
		/// <summary>
		/// Gets whether a user has requirements for an automatic renewal.
		/// </summary>
		public bool CanRenewMembershipAutomatically()
		{
			int roleID = GetFieldAsInt("MembershipRoleID");

			if (roleID == -1)
				return false;

			using (MembershipRole role = new MembershipRole(roleID))
			{
				return role.GetFieldAsBool("IsRenewalRequired");
			}
		}

		/// <summary>
		/// Gets the details necessary for a renewal.
		/// </summary>
		/// <param name="renewalFee">Receives the fee for the renewal as stored in the membership role.</param>
		/// <param name="renewalPeriod">Receives the period of renwal, in months.</param>
		/// <param name="currentEndDate">Receives the current end date as stored in the user object.</param>
		/// <param name="newEndDate">Receives the end date as calculated by the current end date + the renewal period.</param>
		/// <returns>True if a renewal can be calculated, false by default.</returns>
		public bool GetRenewalDetails(ref decimal renewalFee, ref int renewalPeriod, ref SqlDateTime currentEndDate, ref SqlDateTime newEndDate)
		{
			int roleID = GetFieldAsInt("MembershipRoleID");

			if (roleID == -1)
				return false;

			using (MembershipRole role = new MembershipRole(roleID))
			{
				renewalFee = role.GetFieldAsDecimal("RenewalFee");
				renewalPeriod = role.GetFieldAsInt("RenewalPeriod");
			}

			currentEndDate = GetFieldAsDateTime("EndDate");

			if (Helper.IsNullDate(currentEndDate))
				return false;
			
			newEndDate = currentEndDate;
			newEndDate = ((DateTime)newEndDate).AddMonths(renewalPeriod);
			
			return true;
		}

		/// <summary>
		/// Creates a renewal charge for the membership role associated with this user.
		/// </summary>
		/// <param name="currentEndDate">The current membership end date of this user.</param>
		/// <param name="newEndDate">The new end date of the membership role once the charge is paid.</param>
		/// <param name="renewalFee">The fee charged for renewal.</param>
		/// <param name="listOfErrors">The error reporting list for validation checks.</param>
		/// <returns>A payment ID greater than 0 if the renewal charge can be created, -1 otherwise.</returns>
		public int CreateMembershipRenewalCharge(SqlDateTime currentEndDate, SqlDateTime newEndDate, decimal renewalFee, ref StringList listOfErrors)
		{
			if (renewalFee <= new decimal(0))
			{
				listOfErrors.Add("Cost: Field cannot be blank.");
				return -1;
			}
			
			// Check the end date is after the current end date.
			if (((SqlBoolean)(newEndDate < currentEndDate)) == true)
			{
				listOfErrors.Add("Renew to Date: " + ERROR_RENEWALBEFOREEND);
				return -1;
			}

			// Check that is charge doesn't already exist. If it does, we trust our information.
			int membershipRenewalChargeID = GetFieldAsInt("MembershipRenewalChargeID");

			if (membershipRenewalChargeID != -1)
			{
				listOfErrors.Add(ERROR_MEMBERSHIPCHARGEEXISTS);
				return -1;
			}

			// Create a new charge, attached to this user.
			string description = string.Format(TEXT_MEMBSERHIPRENEWALDESCRIPTION, newEndDate.Value.ToShortDateString(), renewalFee);

			using (Charge charge = new Charge(-1, ID, description, DateTime.Today, renewalFee))
			{
				charge.SetFieldValue("DueDate", newEndDate);

				if (charge.Save(ref listOfErrors))
				{
					SetMembershipRenewalChargeID(charge.ID);
					return charge.ID;
				}
			}

			return -1;
		}

		/// <summary>
		/// Updates the membership date to the due date of the given charge.
		/// </summary>
		/// <param name="IDOfCharge">ID of the charge.</param>
		public SqlDateTime RollForwardMembershipDate(int IDOfCharge)
		{
			// Get due date of the charge.
			SqlDateTime dueDate;
			using (Charge charge = new Charge(IDOfCharge))
			{
				dueDate = charge.GetFieldAsDateTime("DueDate");
			}

			SetMembershipRenewalChargeID(-1);
			SetFieldValue("EndDate", dueDate);

			// Return new end date.
			return dueDate;
		}

		private bool SetMembershipRenewalChargeID(int IDOfCharge)
		{
			using (DataObject databaseObject = new DataObject())
			{
				databaseObject.AddParameter("@ID", ID);
				databaseObject.AddParameter("@MembershipRenewalChargeID", IDOfCharge);

				bool result = databaseObject.Execute("User_SetMembershipRenewalChargeID");

				if (result)
					SetFieldValue("MembershipRenewalChargeID", IDOfCharge);

				return result;
			}
		}
		
		/// <summary>
		/// Sets the end date for the user if the membership role allows automatic renewals and the end date
		/// is invalid.
		/// </summary>
		/// <param name="newEndDate">The new membership end date for this user.</param>
		public void UpdateEndDateForMembershipRole(ref SqlDateTime newEndDate)
		{
			if (!Helper.IsNullDate(GetFieldAsDateTime("EndDate")))
				return;
			
			if (CanRenewMembershipAutomatically())
			{
				decimal renewalFee = new decimal(0);
				int renewalPeriod = 0;
				
				newEndDate = SqlDateTime.Null;
				
				SqlDateTime dateFrom = GetFieldAsDateTime("StartDate");

				if (Helper.IsNullDate(dateFrom))
					return;

				SetFieldValue("EndDate", dateFrom);				
				GetRenewalDetails(ref renewalFee, ref renewalPeriod, ref dateFrom, ref newEndDate);
				SetFieldValue("EndDate", newEndDate);
			}
		}

		/// <summary>
		/// Checks whether a lock exists for the user specified.
		/// </summary>
		/// <param name="userID">The id of the user.</param>
		/// <returns>True if the lock exists, false if not.</returns>
		public static bool IsLocked(int userID)
		{
			return Lock.DoesLockExistForItem(Lock.LockTypes.User, userID);
		}

		/// <summary>
		/// Adds a lock for the user specified.
		/// </summary>
		/// <param name="userID">The id of the user.</param>
		/// <returns>The newly created Lock object.</returns>
		public static Lock AddLock(int userID)
		{
			return Lock.AddLock(Lock.LockTypes.User, userID);
		}

		/// <summary>
		/// Removes a lock from a user.
		/// </summary>
		/// <param name="databaseLock">The Lock object created with User.AddLock(), or null.</param>
		public static void RemoveLock(Lock databaseLock)
		{
			if (databaseLock != null)
				databaseLock.Remove();
		}
	}
}
