/*
 * Loads the copies of one parent catalogue item through the CollectionItemCopy_ListByParentID
 * procedure and opens as soon as it is constructed. The parent ID is passed as the
 * @ParentCollectionItemID parameter.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// A list of "CollectionCopies" for a particular "CollectionItem".
	/// </summary>
	public class CollectionItemCopyList : DataObject
	{
		#region Variables
		int IDOfParentCollectionItem;
		#endregion

		#region Properties
        public int ParentCollectionItemID
		{
            get { return this.IDOfParentCollectionItem; }
            // A changed ID takes effect only at the next Refresh, which reads this field again.
            set { this.IDOfParentCollectionItem = value; }
		}
		#endregion   

		#region Constructors
        public CollectionItemCopyList(int collectionItemID)
		{
			this.IDOfParentCollectionItem = collectionItemID;
			this.Open();
		}
		#endregion

		#region Methods
		public override bool Open()
		{
            this.AddParameter("@ParentCollectionItemID", this.IDOfParentCollectionItem);
            return this.Open("CollectionItemCopy_ListByParentID", "Code");
		}

		public override bool Refresh()
		{
            // The parameters are cleared before the parent ID is re-added, so that ID is supplied
            // once per refresh.
            this.ClearParameters();
            this.AddParameter("@ParentCollectionItemID", this.IDOfParentCollectionItem);
			return base.Refresh();
		}

		public bool Remove(int ID)
		{
			return false;
		}
		#endregion
	}
}
