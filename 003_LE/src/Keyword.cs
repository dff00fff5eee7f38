/*
 * Three catalogue classes built on DataObject, each calling stored procedures through parameters
 * queued on a DataObject before Open or Execute runs. Keyword answers a single duplicate-word
 * question through an output parameter. KeywordLink either loads one link row by ID, or first
 * creates the link and then loads the new row; renaming and removal work on that loaded row.
 * KeywordLinkList queues the item ID and type on itself and loads every link of one item. Each
 * link type is sent to the database as its upper-case enum name.
 */
using System;
using System.Data;
using System.Reflection;

namespace LE
{
	public class Keyword : DataObject
	{
		/// <summary>Error when word exists in keyword table.</summary>
		public const string	ERROR_KEYOWRDEXISTS = "The keyword '{0}' already exists.";

		public static bool DoesKeywordExist(int keywordID, string word)
		{
			if(string.IsNullOrEmpty(word))
				return false;
	
			using(DataObject dataObject = new DataObject())
			{
                dataObject.AddParameter("@ID", keywordID);
				dataObject.AddParameter("@Word", word);
				dataObject.AddParameter("@Result", false, ParameterDirection.Output);
				bool result = false;
				if(dataObject.Open("Keyword_DoesWordAlreadyExist", ref result))
					return result;
				return false;
			}
		}
	}

	public class KeywordLink : DataObject
	{
		public enum Types
		{
			None = -1,
			Artist = 0,
			CollectionItem,
			Library
		}

		private int IDOfKeywordLink;

		#region Properties
		public int ID { get { return IDOfKeywordLink; } }

		#endregion

		public KeywordLink(int ID)
		{
			NewlyCreated = false;
			IDOfKeywordLink = ID;
			Open();
		}

		/// <summary>
		/// New runs before Open. If KeywordLink_Add fails, New returns -1, so Open throws instead
		/// of loading a row.
		/// </summary>
		public KeywordLink(int itemID, KeywordLink.Types type, string word)
		{
			NewlyCreated = true;
			IDOfKeywordLink = New(itemID, type, word);
			Open();
		}

		public override bool Open()
		{
			// -1 is the value New returns when the add fails.
			if (IDOfKeywordLink == -1)
			{
				InvalidOperationException exception = Log.InvalidOperationException(GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "IDOfKeywordLink");
				throw(exception);
			}

			AddParameter("@ID", IDOfKeywordLink);
			Open("KeywordLink_GetByID");
			return true;
		}

		public override bool Validate(ref StringList errorList)
		{
			bool	result;

			errorList.Clear();
			result = true;

			isValidated = result;
			return result;
		}

		public bool UpdateKeyword(string keyword, ref StringList listOfErrors)
		{
			// KeywordID is read from the row loaded by Open, and -1 means there is no keyword to
			// rename.
			if(GetFieldAsInt("KeywordID") == -1)
				return false;

			// The duplicate check runs before any write, so a clash only adds a formatted error to
			// the list and leaves the database untouched.
			if(Keyword.DoesKeywordExist(GetFieldAsInt("KeywordID"), keyword))
			{
				listOfErrors.Add(string.Format(Keyword.ERROR_KEYOWRDEXISTS, keyword));
				return false;
			}

			using(DataObject dataObject = new DataObject())
			{
				dataObject.AddParameter("@ID", GetFieldAsInt("KeywordID"));
				dataObject.AddParameter("@Word", keyword);
				return dataObject.Execute("Keyword_UpdateByID");
			}
		}

		public int New(int itemID, KeywordLink.Types type, string word)
		{
			using(DataObject dataObject = new DataObject())
			{
				dataObject.AddParameter("@ItemID", itemID);
				// For example, Types.CollectionItem is sent as "COLLECTIONITEM".
				dataObject.AddParameter("@Type", type.ToString().ToUpper());
				dataObject.AddParameter("@Word", word);
				dataObject.AddParameter("@Result", -1, ParameterDirection.Output);
				int result = -1;
				if(dataObject.Open("KeywordLink_Add", ref result))
					return result;
				return -1;
			}
		}

		public override bool Remove()
		{
			using(DataObject dataObject = new DataObject())
			{
				dataObject.AddParameter("@ID", ID);
				return dataObject.Execute("KeywordLink_RemoveByID");
			}
		}

		~KeywordLink()
		{
			Dispose(false); // I am calling you from Destructor(Finalize)
		}

		public void Dispose()
		{
			Dispose(true);

			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool isDisposing)
		{
			// Check to see if Dispose has already been called.
			if (!this.disposed)
			{
				base.Dispose(isDisposing);

				// Note disposing has been done.
				disposed = true;
			}
		}
	}

	public class KeywordLinkList : DataObject
	{
		private int IDOfParentItem;
		private KeywordLink.Types typeOfKeyword;

		#region Properties
		public int ParentItemID
		{
			get {return IDOfParentItem;}
			set {IDOfParentItem = value;}
		}
		public KeywordLink.Types keywordType
		{
			get {return typeOfKeyword;}
			set {typeOfKeyword = value;}
		}
		#endregion

		public KeywordLinkList(int itemID, KeywordLink.Types type)
		{
			IDOfParentItem = itemID;
			typeOfKeyword = type;
			Open();
		}

		public override bool Open()
		{
			AddParameter("@ItemID", IDOfParentItem);
			AddParameter("@Type", typeOfKeyword.ToString().ToUpper());
			Open("KeywordLink_ListByItemID", "Word");
			return true;
		}

		public override bool Refresh()
		{
			// The parameters are cleared first so that the values queued by Open are not added a
			// second time.
			ClearParameters();
			AddParameter("@ItemID", IDOfParentItem);
			AddParameter("@Type", typeOfKeyword.ToString().ToUpper());
			return base.Refresh();
		}

		public bool Remove(int ID)
		{
			// The link is loaded by ID before it is deleted, so an ID of -1 throws, and the link
			// is disposed once Remove returns.
			using(KeywordLink keyword = new KeywordLink(ID))
				return keyword.Remove();
		}
	}
}
