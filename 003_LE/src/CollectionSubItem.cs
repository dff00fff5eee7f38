/*
 * Lists and edits parent-child links between catalogue items through stored procedures.
 * CollectionSubItemList is bound to one parent ID. It loads that parent's children, ordered by
 * title, when it is constructed, and Refresh reloads them with the same parameter. Each of its
 * other methods runs a single procedure on a short-lived DataObject that is disposed in finally.
 * None of them changes the rows already loaded.
 */
using System.Data;
using System.Windows.Forms;
using LE;

namespace LE
{
	#region CLASS: CollectionSubItem

	public class CollectionSubItem : DataObject
	{
		public CollectionSubItem()
		{
		}
	}

	#endregion

	#region CLASS: CollectionSubItemList

	public class CollectionSubItemList : DataObject
	{
		#region Constants

		public const string QUERY_REMOVESUBITEM = "Would you like to remove this item as a sub-item?";
		public const string ERROR_CANTADDASSUBITEM = "This item cannot be added because it is already a collection for other items.";
		public const string ERROR_CANTADDASSELF = "An item cannot be added as sub-item to itself.";

		#endregion

		#region Public Properties

		private int IDOfParentCollectionItem;

		public int ParentCollectionItemID
		{
			get { return IDOfParentCollectionItem; }
			set { IDOfParentCollectionItem = value; }
		}

		#endregion

		#region Constructor

		public CollectionSubItemList(int collectionItemID)
		{
			// Set Properties
			this.IDOfParentCollectionItem = collectionItemID;
			// Open Collection
			Open();
		}

		#endregion

		#region Methods

		public override bool Open()
		{
			// Set Data Source
			AddParameter("@ParentCollectionItemID", IDOfParentCollectionItem);
			// Open
			return Open("CollectionSubItem_ListByParentID", "Title");
		}

		public override bool Refresh()
		{
			// Set Data Source
			ClearParameters();
			// The parameters are cleared before the parent ID is added again, so each refresh
			// starts from just that one parameter.
			AddParameter("@ParentCollectionItemID", IDOfParentCollectionItem);
			// Refresh
			return base.Refresh();
		}

		public bool Remove(int ID)
		{
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", ID);
				return dataObject.Execute("CollectionSubItem_RemoveAsSubItem");
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		public bool UpdateParentForSubItem(int ID, int parentID)
		{
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", ID);
				dataObject.AddParameter("@ParentID", parentID);
				return dataObject.Execute("CollectionSubItem_UpdateParentID");
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		public bool IsSubItemAParent(int ID)
		{
			DataObject dataObject = new DataObject();
			try
			{
				// Set Parameters
				dataObject.AddParameter("@ID", ID);
				// The output parameter starts as false, and the ref overload of Open reads the
				// procedure's value back into result.
				dataObject.AddParameter("@Result", false, ParameterDirection.Output);
				// Retrieve Result
				bool result = false;
				dataObject.Open("CollectionSubItem_IsAnAnthology", ref result);
				return result;
			}
			finally
			{
				dataObject.Dispose();
			}
		}
		#endregion

		#region ToString Override

		public override string ToString()
		{
			string result = string.Empty;
			// Joins the Title of every loaded row, with the global separator placed only between
			// entries. For example, titles A and B give A, separator, B, and an empty list gives
			// an empty string.
			for (int loop = 0; loop < Count; loop++)
			{
				if (loop > 0)
					result += Setting.Global.ItemSeparator;
				result += GetFieldAsString(loop, "Title");
			}
			return result;
		}

		#endregion
	}

	#endregion
}
