/*
 * Wraps one postal address, held for a user or for the library itself (ParentID -1). Passing an
 * ID loads that row through Address_GetByID. Passing a parent ID and a type inserts an empty
 * address for that parent through Address_Add and then loads it. Save writes the lines, city,
 * state, ZIP, country and contact fields through Address_UpdateByID, and GetIDFromParentID finds
 * the address of a parent, or -1 when it has none.
 */
using System;
using System.Data;
using System.Reflection;

namespace LE
{
	/// <summary>
	/// A postal address.
	/// </summary>
	public class Address : DataObject
	{
		/// <summary>
		/// Sent to the database as the upper-case name.
		/// </summary>
		public enum AddressTypes
		{
			User,
			Library
		}

		#region Class-level declarations

		/// <summary>
		/// First line of an address inserted by New.
		/// </summary>
		private const string TEXT_NEWADDRESS = "New address...";

		private int IDOfAddress;

		#endregion

		#region Constructors

		public Address(int ID)
		{
			this.NewlyCreated = false;
			this.IDOfAddress = ID;
			this.Open();
		}

		/// <summary>
		/// Adds an address for the parent and loads it.
		/// </summary>
		public Address(int parentID, AddressTypes type)
		{
			this.NewlyCreated = true;
			this.IDOfAddress = New(parentID, type);
			this.Open();
		}

		#endregion

		#region Properties

		public int ID
		{
			get { return IDOfAddress; }
		}

		#endregion

		#region Implementation

		private int New(int parentID, AddressTypes type)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ParentID", parentID);
				data.AddParameter("@Type", type.ToString().ToUpper());
				data.AddParameter("@AddressLine1", TEXT_NEWADDRESS);
				data.AddParameter("@ID", -1, ParameterDirection.Output);

				int result = -1;
				if (data.Open("Address_Add", ref result))
					return result;
				return -1;
			}
		}

		public override bool Open()
		{
			if (IDOfAddress == -1)
			{
				InvalidOperationException ex = Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfAddress");
				throw ex;
			}

			AddParameter("@ID", IDOfAddress);
			Open("Address_GetByID");
			return true;
		}

		public override bool Save(ref StringList errorList)
		{
			if (Validate(ref errorList) == false)
				return false;

			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfAddress);
				data.AddParameter("@AddressLine1", GetField("AddressLine1"));
				data.AddParameter("@AddressLine2", GetField("AddressLine2"));
				data.AddParameter("@City", GetField("City"));
				data.AddParameter("@State", GetField("State"));
				data.AddParameter("@ZIP", GetField("ZIP"));
				data.AddParameter("@CountryID", GetField("CountryID"));
				data.AddParameter("@Telephone", GetField("Telephone"));
				data.AddParameter("@Fax", GetField("Fax"));
				data.AddParameter("@Email", GetField("Email"));
				return data.Execute("Address_UpdateByID");
			}
		}

		public override bool Remove()
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfAddress);
				return data.Execute("Address_RemoveByID");
			}
		}

		#endregion

		#region Static functions

		/// <summary>
		/// The ID of the parent's address of that type, or -1.
		/// </summary>
		public static int GetIDFromParentID(int parentID, AddressTypes type)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ParentID", parentID);
				data.AddParameter("@Type", type.ToString().ToUpper());
				data.Open("Address_GetByParentID");

				if (data.Count > 0)
					return data.GetFieldAsInt("ID");
				return -1;
			}
		}

		#endregion
	}
}
