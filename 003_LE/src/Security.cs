/*
 * Holds the logged-in user and their membership role in static fields shared by the whole process,
 * and answers permission checks from that role's Allow fields. Initialize must run first: the role
 * stays null until it is given a user whose MembershipRoleID is above zero, and the Can methods
 * read the role directly. Dispose releases the user and role once, after which later calls do
 * nothing. AllowSimpleLogin stands apart and asks the database directly.
 */
using System;
using System.Data;

namespace LE
{
	/// <summary>
	/// Holds the logged-in user and their membership permissions.
	/// </summary>
	public class Security
	{
		/// <summary>
		/// Message.
		/// </summary>
		public const string ERROR_NOPERMISSION = "Your membership does not have permission to perform this action.";


		/// <summary>
		/// Whether or not the object has been disposed.
		/// </summary>
		private static bool disposed = false;

		/// <summary>
		/// The user currently using the system.
		/// </summary>
		private static User user = new User();

		/// <summary>
		/// The current membership role.
		/// </summary>
		private static MembershipRole membershipRole = null;

		/// <summary>
		/// If security is on, i.e. if the user needs a password to use the system.
		/// </summary>
		private static bool useAuthentication = true;

		/// <summary>
		/// Gets the User.
		/// </summary>
		public static User User
		{
			get
			{
				return user;
			}
		}

		/// <summary>
		/// Gets the membership role.
		/// </summary>
		public static MembershipRole MembershipRole
		{
			get
			{
				return membershipRole;
			}
		}

		/// <summary>
		/// Gets the useAuth variable.
		/// </summary>
		public static bool UseAuthentication
		{
			get 
			{
				return useAuthentication;
			}
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~Security()
		{
			// Manually dispose
			Dispose(false);
		}


		/// <summary>
		/// Cleans up local memory nicely when executed.  This call cannot be called twice.
		/// </summary>
		public static void Dispose()
		{
			// Clean up memory
			Dispose(true);
			
			// Flag this object to dump for the garbage collector
			GC.SuppressFinalize(true);
		}


		/// <summary>
		/// Private dispose.
		/// </summary>
		/// <param name="isDisposing">Determines when the method is called in the object's lifecycle.</param>
		protected static void Dispose(bool isDisposing)
		{
			// Cannot call dispose more than once.
			if(disposed)
				return;

			// Only do this if the system is being called from user code
			if(isDisposing)
			{
				// Remove the user's memory
				if(user != null)
				{
					// The user and role are disposed only on the explicit Dispose path, not when
					// reached from the finalizer.
					user.Dispose();
				}

				// Dispose of the membership role
				if(MembershipRole != null)
				{
					MembershipRole.Dispose();
				}

				// Set the dispose flag to true
				disposed = true;
			}
		}

		/// <summary>
		/// Sets up the environment for procedures that require a logged in user.
		/// </summary>
		/// <param name="userObject">The user.</param>
		/// <returns>If initialization was successful.</returns>
		public static bool Initialize(User userObject)
		{
			// Throw an exception if the userObject has not been passed in.
			if(userObject == null)
				throw new ArgumentNullException("User cannot be null.");

			// Create the user object
			user = userObject;
			
			// Create the membership role
			if(user.MembershipRoleID > 0)
				membershipRole = new MembershipRole(user.MembershipRoleID);
			else
				membershipRole = null;
			
			// Always returns true; a user with no positive role ID is left with no role.
			return true;
		}

		/// <summary>
		/// Returns the forenames of the user.
		/// </summary>
		/// <returns>The forenames of the user.</returns>
		public string GetUserName()
		{
			// Gives an empty string when no user is held, and otherwise the user's Forenames
			// field.
			if(user != null)
				return user.GetFieldAsString("Forenames");
			else
				return "";
		}
		
		/// <summary>
		/// Determines whether or not to allow a simple login.  By default, this will allow a user of the Administrator type to log in simply.  This also depends on UseAuth.
		/// </summary>
		/// <returns>If its OK to log in staightaway.</returns>
		public static bool AllowSimpleLogin()
		{
			// Make a database call to check whether a simple login is allowed
			DataObject d = new DataObject();
			try
			{
				d.AddParameter("@Result", -1, ParameterDirection.Output);

				//returns 0, 1 or -1 always
				int check = 0;
				d.Open("User_AllowSimpleLogin", ref check);

				// Only a result of 0 refuses; both 1 and -1 allow a simple login.
				if(check == 0)
					return false;
				else
					return true;
			}
			finally
			{
				d.Dispose();
			}
		}
		

		/// <summary>
		/// Determines if the current item can be added, removed or moved within the dataset, according to the set permissions.
		/// </summary>
		public static bool CanAdd()
		{
			// Each permission check reads one Allow field of the current role and needs Initialize
			// to have set that role.
			return MembershipRole.GetFieldAsBool("AllowAddNew");
		}

		/// <summary>
		/// Determines if the current item can be edited, according to the set permissions.
		/// </summary>
		public static bool CanEdit()
		{
			return MembershipRole.GetFieldAsBool("AllowEdit");
		}

		/// <summary>
		/// Determines if items can be browsed, according to the set permissions.
		/// </summary>
		public static bool CanBrowse()
		{
			return MembershipRole.GetFieldAsBool("AllowBrowse");
		}

		/// <summary>
		/// Determines if the current item can be added, removed or moved within the dataset, according to the set permissions.
		/// </summary>
		public static bool CanRemove()
		{
			// Reads the same AllowEdit field as CanEdit, so the two always give the same answer.
			return MembershipRole.GetFieldAsBool("AllowEdit");
		}
	}
}
